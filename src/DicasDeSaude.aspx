<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="DicasDeSaude.aspx.cs" Inherits="DicasDeSaude" %>
<asp:Content ContentPlaceHolderID="Conteudo" runat="server">
    <h1>Dicas de Saúde</h1>
    <ul id="ulDicas" runat="server"></ul>
    <div id="divSelectors" runat="server"></div>
    <script>
        $(function () {
            $('#ulDicas > li').slice(1).hide();
            $('#divSelectors a').click(function () {
                $(this).addClass('Selected').siblings().removeClass('Selected');
                $('#ulDicas > li').hide().eq($(this).index()).show();
            });
        });
    </script>
</asp:Content>
