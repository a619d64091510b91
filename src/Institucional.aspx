<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="Institucional.aspx.cs" Inherits="Institucional" %>
<asp:Content ContentPlaceHolderID="Conteudo" runat="server">
    <h1>Institucional</h1>
    <p>O Plano Dental cuida do sorriso de famílias e empresas com uma rede de dentistas credenciados.</p>
</asp:Content>
