<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="Dica.aspx.cs" Inherits="Dica" %>
<asp:Content ContentPlaceHolderID="Conteudo" runat="server">
    <h1 id="lbTitulo" runat="server"></h1>
    <div id="lbTexto" runat="server"></div>
</asp:Content>
