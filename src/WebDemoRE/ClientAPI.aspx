<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.ClientAPI.ClientAPI" %>
<html>
<head><title>Client API</title></head>
<body>
	<form id="Form1" runat="server">
		<h3>Client API</h3>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px">Edit this text in the browser.</RTE:Editor>
	</form>
</body>
</html>
