<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="Brasil.aspx.cs" Inherits="Brasil" %>
<asp:Content ContentPlaceHolderID="Conteudo" runat="server">
    <h1>Brasil</h1>
    <p>Nossa rede de dentistas atende em todo o Brasil.</p>
</asp:Content>
