#if !DEBUGTEST
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.Data.Filtering;
using DevExpress.XtraReports.Native;
using DevExpress.Data;
using DevExpress.Data.Browsing;
using DevExpress.XtraEditors.Filtering;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.Data;
using DevExpress.XtraFilterEditor;
using DevExpress.Utils.Design;
using System.Linq;
using DevExpress.XtraChartsDesignTime.DataProcessing.Filtering;
using DevExpress.XtraReports.Design.FilterString;
namespace DevExpress.XtraReports.Design {
	public class ChartSeriesFilterStringEditor : FilterStringEditorBase {
		class ColumnFilterStringEditorHelper : ControlFilterStringEditorHelper {
			FilterColumnCollection columns;
			public ColumnFilterStringEditorHelper(IServiceProvider provider, IExtensionsProvider extensionsProvider, IDisplayNamePropertyContainer nameContainer, XRControl owner, FilterColumnCollection columns)
				: base(provider, extensionsProvider, nameContainer, owner) {
				this.columns = columns;
			}
			protected override ReportFilterStringEditorForm CreateForm(object dataSource, string dataMember, IParameterSupplierBase parameterSupplier, string filterString) {
				ColumnFilterStringEditorForm filterStringEditorForm =
					new ColumnFilterStringEditorForm(ServiceProvider, filterString, columns);
				filterStringEditorForm.InitializeFilterControl(dataSource, dataMember, parameterSupplier, ExtensionsProvider,
					DisplayNamePropertyContainer, CanAddParameters);
				return filterStringEditorForm;
			}
			protected override Form CreateLegacyForm(object dataSource, string dataMember, IParameterSupplierBase parameterSupplier, string filterString) {
				return new LegacyColumnFilterStringEditorForm(ServiceProvider, dataSource, dataMember,
				  parameterSupplier.GetIParameters(), ExtensionsProvider, filterString, columns);
			}
		}
		class LegacyColumnFilterStringEditorForm : FilterStringEditorForm {
			FilterColumnCollection columns;
			public LegacyColumnFilterStringEditorForm(IServiceProvider provider, object dataSource, string dataMember, IEnumerable<IParameter> parameters,
				IExtensionsProvider extensionsProvider, string filterString, FilterColumnCollection columns)
				: base(provider, filterString) {
				this.columns = columns;
				InitializeFilterControl(provider, dataSource, dataMember, parameters, extensionsProvider);
			}
			protected override void InitializeFilterControlCore(FilterEditorControl filterStringControl, IServiceProvider provider, object dataSource, string dataMember,
				IEnumerable<IParameter> parameters, IExtensionsProvider extensionsProvider) {
				base.InitializeFilterControlCore(filterStringControl, provider, dataSource, dataMember, parameters, extensionsProvider);
				if(columns != null) {
					filterStringControl.FilterControl.SetFilterColumnsCollection(columns);
					filterStringControl.FilterControl.AllowCreateDefaultClause = false;
					filterStringControl.FilterControl.Model.SetDefaultProperty(FindDefaultColumn(columns));
				}
			}
		}
		class ColumnFilterStringEditorForm : ReportFilterStringEditorForm {
			FilterColumnCollection columns;
			public ColumnFilterStringEditorForm(IServiceProvider provider, string filterString, FilterColumnCollection columns)
				: base(provider, filterString) {
				this.columns = columns;
			}
			protected override void ModifyFilterControl(DevExpress.XtraEditors.FilterControl filterControl) {
				if(columns != null) {
					filterControl.SetFilterColumnsCollection(columns);
					filterControl.AllowCreateDefaultClause = false;
					filterControl.Model.SetDefaultProperty(FindDefaultColumn(columns));
				}
			}
		}
		static FilterColumnCollection GetFilterColumns(IFilteredComponent component) {
			IBoundPropertyCollection columns = component.CreateFilterColumnCollection();
			if(columns != null) {
				FilterColumnCollection filterColumns = new FilterColumnCollection();
				foreach(IBoundProperty bpColumn in columns) {
					filterColumns.Add(new ChartFilterColumn(bpColumn));
				}
				return filterColumns;
			}
			return null;
		}
		static FilterColumn FindDefaultColumn(IEnumerable columns) {
			if(columns != null) {
				foreach(FilterColumn column in columns) {
					if(column.HasChildren) {
						FilterColumn result = FindDefaultColumn(column.Children);
						if(result != null)
							return result;
					} else
						return column;
				}
			}
			return null;
		}
		static XRChart GetXRChart(object instance) {
			return (instance as DevExpress.XtraCharts.Series)?.Owner as XRChart;
		}
		static object GetDataSource(object instance) {
			return GetXRChart(instance)?.GetEffectiveDataSource();
		}
		static string GetDataMember(object instance) {
			return GetXRChart(instance)?.GetEffectiveDataMember();
		}
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object objValue) {
			object instance = context != null ? context.Instance : null;
			if(instance != null && provider != null) {
				XRChart chart = GetXRChart(instance);
				if(chart != null) {
					XtraReport report = chart.RootReport;
					object dataSource = GetDataSource(instance);
					string dataMember = GetDataMember(instance);
					ColumnFilterStringEditorHelper filterStringEditorHelper =
						new ColumnFilterStringEditorHelper(provider, report, report, chart, GetFilterColumns(instance as IFilteredComponent));
					if(filterStringEditorHelper.EditFilterString(dataSource, dataMember, new ParameterSupplier(chart.Parameters), (string)objValue)
						!= DialogResult.Cancel) {
						var newParameters = filterStringEditorHelper.NewParameters.OfType<XRControlParameter>().ToArray();
						if(newParameters.Length > 0) {
							var editorHelper = new ParameterEditor.ParameterEditorHelper(provider);
							editorHelper.ModifyComponent(chart, "Parameters", () => {
								chart.Parameters.AddRange(newParameters);
							});
						}
						objValue = filterStringEditorHelper.NewFilterString;
					}
				}
			}
			return objValue;
		}
	}
}
#endif
