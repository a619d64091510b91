<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="FaleConosco.aspx.cs" Inherits="FaleConosco" %>
<asp:Content ContentPlaceHolderID="Conteudo" runat="server">
    <h1>Fale Conosco</h1>
    <p>Assunto: <asp:DropDownList ID="fAssunto" runat="server">
        <asp:ListItem Value="atendimento@planodental.example">Atendimento</asp:ListItem>
        <asp:ListItem Value="financeiro@planodental.example">Financeiro</asp:ListItem>
        <asp:ListItem Value="credenciamento@planodental.example">Credenciamento de dentistas</asp:ListItem>
    </asp:DropDownList></p>
    <p>Nome*: <asp:TextBox ID="fNome" runat="server" /></p>
    <p>Nº Carteirinha: <asp:TextBox ID="fCarteirinha" runat="server" /></p>
    <p>Email*: <asp:TextBox ID="fEmail" runat="server" /></p>
    <p>Telefone*: <asp:TextBox ID="fTelefone" runat="server" /></p>
    <p>Mensagem*: <asp:TextBox ID="fMsg" runat="server" TextMode="MultiLine" /></p>
    <asp:Button ID="fEnviar" runat="server" Text="Enviar" OnClick="Enviar" />
    <script>
        function InitFaleConosco() { $('#fNome').focus(); }
    </script>
</asp:Content>
