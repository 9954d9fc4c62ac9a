<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.Events.Event" %>
<html>
<head><title>Events</title></head>
<body>
	<UG:pageHeader runat="server" />
	<UG:topNavigation runat="server" />
	<form id="Form1" runat="server">
		<h3>Events</h3>
		<script type="text/javascript">
			function AddEventLog(name) { document.getElementById('lblEventLogs').innerHTML += name + '<br>'; }
			function OnBeforeClickInsertHTML() { AddEventLog('OnBeforeClickInsertHTML()'); }
			function OnAfterClickInsertHTML() { AddEventLog('OnAfterClickInsertHTML()'); }
		</script>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px" />
		<asp:Label id="lblEventLogs" runat="server" />
	</form>
</body>
</html>
