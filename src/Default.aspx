<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="_Default.aspx.cs" Inherits="_Default" %>
<asp:Content ContentPlaceHolderID="Conteudo" runat="server">
    <div class="Dica">
        <h2>Dica de Saúde <span id="lbData" runat="server"></span></h2>
        <p id="lbTexto" runat="server"></p>
        <asp:HyperLink ID="lbLink" runat="server" Text="Leia mais" />
    </div>
    <div class="Busca">
        <h2>Encontre seu Dentista</h2>
        <input id="bNome" placeholder="Nome" />
        <select id="bCidade">
            <option value=" ">Todas</option>
            <option>Rio de Janeiro</option>
            <option>São Paulo</option>
        </select>
        <asp:DropDownList ID="fEspecialidade" runat="server" />
        <input type="button" value="Buscar" onclick="location = 'EncontreSeuDentista.aspx?Nome=' + encodeURIComponent($('#bNome').val()) +
            '&Cidade=' + encodeURIComponent($('#bCidade').val()) + '&Especialidade=' + encodeURIComponent($('#fEspecialidade').val());" />
    </div>
</asp:Content>
