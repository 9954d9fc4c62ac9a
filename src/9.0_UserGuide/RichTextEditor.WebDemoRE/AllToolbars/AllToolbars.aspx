<%@ Page Language="C#" Inherits="AllToolbars" %>
<html>
<head><title>All Toolbars</title></head>
<body>
	<UG:pageHeader runat="server" />
	<UG:topNavigation runat="server" />
	<form id="Form1" runat="server">
		<h3>All Toolbars</h3>
		<asp:Label id="lblNotes1" runat="server">All of the editor's tools stand in its one default toolbar.</asp:Label>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px" />
	</form>
</body>
</html>
