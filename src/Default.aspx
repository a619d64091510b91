<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="_Default.aspx.cs" Inherits="_Default" %>
<asp:Content ContentPlaceHolderID="Conteudo" runat="server">
    <div class="Dica">
        <h2>Dica de Saúde <span id="lbData" runat="server"></span></h2>
        <p id="lbTexto" runat="server"></p>
        <asp:HyperLink ID="lbLink" runat="server" Text="Leia mais" />
    </div>
    <div class="Busca">
        <h2>Encontre seu Dentista</h2>
        <asp:DropDownList ID="fEspecialidade" runat="server" />
    </div>
</asp:Content>
