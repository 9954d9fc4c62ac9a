<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.CustomStyles.CustomStyles" %>
<html>
<head><title>Custom Styles</title></head>
<body>
	<form id="Form1" runat="server">
		<h3>Custom Styles</h3>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px"><p class="txtBold14">Styled text</p></RTE:Editor>
		<asp:Label id="lblEventLogs" runat="server" />
	</form>
</body>
</html>
