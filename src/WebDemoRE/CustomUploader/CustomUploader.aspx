<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.CustomUploader.CustomUploader" %>
<html>
<head><title>Custom Uploader</title></head>
<body>
	<form id="Form1" runat="server">
		<h3>Custom Uploader</h3>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px" />
	</form>
</body>
</html>
