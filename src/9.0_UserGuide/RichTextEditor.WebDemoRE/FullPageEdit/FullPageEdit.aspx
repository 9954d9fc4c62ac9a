<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.FullPageEdit.FullPageEdit" %>
<html>
<head><title>Full Page Edit</title></head>
<body>
	<UG:pageHeader runat="server" />
	<UG:topNavigation runat="server" />
	<form id="Form1" runat="server">
		<h3>Full Page Edit</h3>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px"><html><head><title>A whole page</title></head><body><p>Edit the whole page, head and body.</p></body></html></RTE:Editor>
		<asp:Label id="lblEventLogs" runat="server" />
	</form>
</body>
</html>
