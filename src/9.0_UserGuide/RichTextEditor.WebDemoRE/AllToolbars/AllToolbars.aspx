<%@ Page Language="C#" Inherits="AllToolbars" %>
<html>
<head><title>All Toolbars</title></head>
<body>
	<form id="Form1" runat="server">
		<asp:Label id="lblNotes1" runat="server">All of the editor's tools in its one default toolbar.</asp:Label>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px" />
	</form>
</body>
</html>
