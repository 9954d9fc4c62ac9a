<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.DataGrid" %>
<html>
<head><title>DataGrid</title></head>
<body>
	<form id="Form1" runat="server">
		<h3>Editor in a DataGrid</h3>
		<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false">
			<Columns>
				<asp:TemplateColumn HeaderText="Product">
					<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "ProductName") %></ItemTemplate>
					<EditItemTemplate><RTE:Editor id="Editor1" runat="server" Width="400px" Height="120px" Text='<%# DataBinder.Eval(Container.DataItem, "ProductName") %>' /></EditItemTemplate>
				</asp:TemplateColumn>
				<asp:TemplateColumn HeaderText="Quantity per unit">
					<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "QuantityPerUnit") %></ItemTemplate>
					<EditItemTemplate><asp:TextBox id="tbxQuantityPerUnit" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "QuantityPerUnit") %>' /></EditItemTemplate>
				</asp:TemplateColumn>
				<asp:TemplateColumn HeaderText="Unit price">
					<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "UnitPrice") %></ItemTemplate>
					<EditItemTemplate><asp:TextBox id="tbxUnitPrice" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "UnitPrice") %>' /></EditItemTemplate>
				</asp:TemplateColumn>
				<asp:EditCommandColumn EditText="Edit" UpdateText="Update" CancelText="Cancel" />
			</Columns>
		</asp:DataGrid>
	</form>
</body>
</html>
