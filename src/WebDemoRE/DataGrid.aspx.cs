/*
 * Shows the cached product table in a DataGrid with in-place editing, where the edit row holds two
 * text boxes and a rich text editor. The Edit, Update and Cancel commands change EditItemIndex and
 * rebind. Update also parses the price and writes all three columns back to the cached row. The
 * table shares the "productlist" cache key with the DataBase page, so edits on either page show on
 * both.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using dbAutoTrack.RichTextEditor;

namespace RichTextEditor.WebDemoRE
{
	/// <summary>
	/// Summary description for DataGrid.
	/// </summary>
	public class DataGrid : Page
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;

		private void Page_Load(object sender, EventArgs e)
		{
			// The grid is bound only on the first request, and this also resets the cached table.
			// On postbacks the grid's items come back from view state, and each command handler
			// rebinds after changing EditItemIndex.
			if(!IsPostBack)
			{
				 LoadData();
				 BindGrid();
			}				
		}
		private DataTable dataTable
		{
			get
			{
				object o  =Cache["productlist"];
				return o!=null?(DataTable) o:null;
			}
			set
			{
				Cache.Insert("productlist",value);
			}
		}

		private void LoadData()
		{
			dataTable=new DataTable();
			dataTable.Columns.Add("ProductName",typeof(string));
			dataTable.Columns.Add("QuantityPerUnit",typeof(string));
			dataTable.Columns.Add("UnitPrice",typeof(decimal));
			dataTable.Rows.Add(new object[] {"Alice Mutton","20 - 1 kg tins",39});
			dataTable.Rows.Add(new object[] {"Boston Crab Meat","24 - 4 oz tins",18.4});
			dataTable.Rows.Add(new object[] {"Chocolade","10 pkgs.",12.75});
			dataTable.Rows.Add(new object[] {"Ipoh Coffee","16 - 500 g tins",46});
			dataTable.Rows.Add(new object[] {"Konbu","2 kg box",6});
			dataTable.Rows.Add(new object[] {"Manjimup Dried Apples","50 - 300 g pkgs.",53});
			dataTable.Rows.Add(new object[] {"Mascarpone Fabioli","24 - 200 g pkgs.",32});
			dataTable.Rows.Add(new object[] {"Outback Lager","24 - 355 ml bottles",15});
			dataTable.Rows.Add(new object[] {"Perth Pasties","48 pieces",32.8});
			dataTable.Rows.Add(new object[] {"Scottish Longbreads","10 boxes x 8 pieces",12.5});
			dataTable.Rows.Add(new object[] {"Sir Rodney's Marmalade","30 gift boxes",81});
			dataTable.Rows.Add(new object[] {"Sir Rodney's Scones","24 pkgs. x 4 pieces",10});
			dataTable.Rows.Add(new object[] {"Teatime Chocolate Biscuits","10 boxes x 12 pieces",9.2});
			dataTable.Rows.Add(new object[] {"Vegie-spread","15 - 625 g jars",43.9});
		}

		private void BindGrid()
		{
		  if(dataTable==null)
		  {
				LoadData();
			}
			DataView dataView=dataTable.DefaultView;
			DataGrid1.DataSource=dataView;
			DataGrid1.DataBind();
		}

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
			this.DataGrid1.EditCommand +=new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
			this.DataGrid1.UpdateCommand+=new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void DataGrid1_EditCommand(object source, DataGridCommandEventArgs e)
		{
		  // A new EditItemIndex only shows after the next DataBind, so the grid is rebound at once
		  // to render that row with its edit controls.
		  DataGrid1.EditItemIndex=e.Item.ItemIndex;
		  BindGrid();
		}
		private void DataGrid1_UpdateCommand(object source, DataGridCommandEventArgs e)
		{
			// Controls are found by ID inside the row being edited. The price is parsed with the
			// current culture: "12.75" gives 12.75, while "abc" makes the handler return with
			// nothing written and the row still in edit mode.
			string unitPrice=((TextBox) e.Item.FindControl("tbxUnitPrice")).Text;
			string productName=((dbAutoTrack.RichTextEditor.Editor) e.Item.FindControl("Editor1")).Text;
			string quantityPerUnit=((TextBox) e.Item.FindControl("tbxQuantityPerUnit")).Text;
			decimal price;
			if(!decimal.TryParse(unitPrice, out price))
				return;
			// Columns are set by name on the DefaultView row at the item's DataSetIndex. Then -1
			// ends edit mode, and the rebind shows the new values.
			DataRowView r=(DataRowView) dataTable.DefaultView[e.Item.DataSetIndex];
			r["UnitPrice"]=price;
			r["QuantityPerUnit"]=quantityPerUnit;
			r["ProductName"]=productName;
			DataGrid1.EditItemIndex=-1;
			BindGrid();
		}
		private void DataGrid1_CancelCommand(object source, DataGridCommandEventArgs e)
		{
		  // Nothing from the edit row is copied back, so typed values are dropped. Setting -1 and
		  // rebinding returns the row to read-only display.
		  DataGrid1.EditItemIndex=-1;
		  BindGrid();
		}
	}
}
