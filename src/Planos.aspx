<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="Planos.aspx.cs" Inherits="Planos" %>
<asp:Content ContentPlaceHolderID="Conteudo" runat="server">
    <h1>Planos</h1>
    <h2><a href="#" onclick="return PF(this);">Pessoa Física: contrate agora</a></h2>
    <div id="PF" style="display: none">
        <p>Nome*: <asp:TextBox ID="fPF_Nome" runat="server" /></p>
        <p>Email*: <asp:TextBox ID="fPF_Email" runat="server" /></p>
        <p>Celular*: <asp:TextBox ID="fPF_Celular" runat="server" /></p>
        <p>Telefone: <asp:TextBox ID="fPF_Telefone" runat="server" /></p>
        <p>CPF*: <asp:TextBox ID="fPF_CPF" runat="server" /></p>
        <p>Nome da mãe*: <asp:TextBox ID="fPF_Mae" runat="server" /></p>
        <p>Nome do pai: <asp:TextBox ID="fPF_Pai" runat="server" /></p>
        <p>Endereço*: <asp:TextBox ID="fPF_Endereco" runat="server" /></p>
        <p>Dependentes: <asp:TextBox ID="fPF_Dependentes" runat="server" TextMode="MultiLine" /></p>
        <asp:Button ID="fPF_Enviar" runat="server" Text="Enviar" OnClick="PF" />
    </div>
    <h2><a href="#" onclick="return PJ(this);">Pessoa Jurídica: peça um orçamento</a></h2>
    <div id="PJ" style="display: none">
        <p>Empresa*: <asp:TextBox ID="fPJ_Nome" runat="server" /></p>
        <p>Email*: <asp:TextBox ID="fPJ_Email" runat="server" /></p>
        <p>Telefone*: <asp:TextBox ID="fPJ_Telefone" runat="server" /></p>
        <p>Celular*: <asp:TextBox ID="fPJ_Celular" runat="server" /></p>
        <p>CNPJ*: <asp:TextBox ID="fPJ_CNPJ" runat="server" /></p>
        <p>Funcionários*: <asp:TextBox ID="fPJ_Funcionarios" runat="server" /></p>
        <p>Endereço*: <asp:TextBox ID="fPJ_Endereco" runat="server" /></p>
        <p>Dependentes: <asp:DropDownList ID="fPJ_Dependentes" runat="server">
            <asp:ListItem>Não</asp:ListItem>
            <asp:ListItem>Sim</asp:ListItem>
        </asp:DropDownList></p>
        <asp:Button ID="fPJ_Enviar" runat="server" Text="Enviar" OnClick="PJ" />
    </div>
    <script>
        // Shows or hides a form; abrir = true only opens it.
        function Abrir(id, abrir) { $(id).toggle(abrir || $(id).is(':hidden')); return false; }
        function PF(link, abrir) { return Abrir('#PF', abrir); }
        function PJ(link, abrir) { return Abrir('#PJ', abrir); }
    </script>
</asp:Content>
