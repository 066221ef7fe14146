/*
 * Turns static list lookup values into a list whose item type is built at run time from the
 * parameter type, so the view edits each Value as that type. SetLookUpValues builds a List of
 * TypedLookUpValue for that type, converting each value; GetLookUpValues reads the rows back as
 * plain LookUpValue objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Native;
namespace DevExpress.XtraReports.Design.ParameterEditor {
	class ParameterEditorStaticLookUpValuesController {
		interface ILookUpValue {
			object Value { get; set; }
			string Description { get; set; }
		}
		class TypedLookUpValue<T> : ILookUpValue {
			public T Value { get; set; }
			public string Description { get; set; }
			/// <summary>
			/// Convert.ChangeType throws when a value cannot be converted to T.
			/// </summary>
			object ILookUpValue.Value { get { return Value; } set { Value = (T)Convert.ChangeType(value, typeof(T)); } }
		}
		IParameterEditorStaticLookUpValuesView staticLookUpValuesView;
		public ParameterEditorStaticLookUpValuesController(IParameterEditorStaticLookUpValuesView staticLookUpValuesView) {
			this.staticLookUpValuesView = staticLookUpValuesView;
		}
		/// <summary>
		/// A null type sets the view's list to null; a null values argument gives an empty typed
		/// list.
		/// </summary>
		public void SetLookUpValues(IEnumerable<LookUpValue> values, Type type) {
			if(type != null) {
				Type itemType = typeof(TypedLookUpValue<>).MakeGenericType(type);
				Type listType = typeof(List<>).MakeGenericType(itemType);
				if((IList)Activator.CreateInstance(listType) is IList destinationList) {
				    if(values != null) {
				        foreach(var lookUpValue in values)
				            if(Activator.CreateInstance(itemType) is ILookUpValue item) {
				                item.Value = lookUpValue.Value;
				                item.Description = lookUpValue.Description;
				                destinationList.Add(item);
				            }
				    }
				    staticLookUpValuesView.LookUpValues = destinationList;
				}
			} else
				staticLookUpValuesView.LookUpValues = null;
		}
		/// <summary>
		/// Enumerated lazily, so the view's list is read when the caller iterates, not when this is
		/// called.
		/// </summary>
		public IEnumerable<LookUpValue> GetLookUpValues() {
			foreach(ILookUpValue item in staticLookUpValuesView.LookUpValues)
				yield return new LookUpValue() { Value = item.Value, Description = item.Description };
		}
	}
}
