<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="EncontreSeuDentista.aspx.cs" Inherits="EncontreSeuDentista" %>
<asp:Content ContentPlaceHolderID="Conteudo" runat="server">
    <h1>Encontre seu Dentista</h1>
    <div class="Filtros">
        <p>Nome: <asp:TextBox ID="fNome" runat="server" /> <asp:Button ID="fBusca1" runat="server" Text="Buscar" OnClick="LoadList" /></p>
        <p>
            Cidade:
            <asp:DropDownList ID="fCidade" runat="server">
                <asp:ListItem Value=" ">Todas</asp:ListItem>
                <asp:ListItem>Rio de Janeiro</asp:ListItem>
                <asp:ListItem>São Paulo</asp:ListItem>
            </asp:DropDownList>
            Especialidade: <asp:DropDownList ID="fEspecialidade" runat="server" />
            <asp:Button ID="fBusca2" runat="server" Text="Buscar" OnClick="LoadList" />
        </p>
    </div>
    <div class="Meio"><div id="divDentistas" runat="server"></div></div>
</asp:Content>
