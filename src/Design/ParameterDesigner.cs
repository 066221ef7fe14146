/*
 * Design-time support for a report parameter. When the parameter uses range value-source settings,
 * this designer keeps the start and end boundary parameters in the designer host's container and
 * sends change notifications for them. PreFilterProperties swaps the ValueSourceSettings
 * descriptor for a wrapper. On set, the wrapper adds new boundary parameters to the host. After a
 * set or reset, it destroys the ones that were replaced. A ValuePropertyChangeHelper gets the
 * change service in Initialize and hooks the "Value" descriptor in PostFilterProperties. Whenever
 * Value changes, it raises changing and changed notifications for both boundary parameters.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Design {
	public class ParameterDesigner : ParameterDesignerBase {
		/// <summary>
		/// Dispose sets this to null, which is why every use checks for null. Value hooks only
		/// attach if Initialize runs before PostFilterProperties, because the helper gets its
		/// component from Initialize.
		/// </summary>
		PropertyChangeHelper valuePropertyHelper = new ValuePropertyChangeHelper();
		Parameter Parameter { get { return (Parameter)Component; } }
		public override ICollection AssociatedComponents {
			get {
				// Both boundary parameters are returned only when IsRangeParameter is true and the
				// settings really are RangeParametersSettings. In every other case an empty array
				// is returned, never null.
				RangeParametersSettings settings = (Parameter != null && Parameter.IsRangeParameter) ? Parameter.ValueSourceSettings as RangeParametersSettings : null;
				return settings == null ? new object[0] : new object[] { settings.StartParameter, settings.EndParameter };
			}
		}
		public override void Initialize(IComponent component) {
			base.Initialize(component);
			if(valuePropertyHelper != null)
				valuePropertyHelper.Initialize(this, changeService);
		}
		protected override void PreFilterProperties(IDictionary properties) {
			base.PreFilterProperties(properties);
			// The wrapper replaces whatever descriptor base filtering left under this key. If the
			// key is missing, the dictionary is left as it is.
			ReplaceSettingsProperty(properties);
		}
		protected override void PostFilterProperties(IDictionary properties) {
			base.PostFilterProperties(properties);
			if(valuePropertyHelper != null)
				valuePropertyHelper.HandlePostFilterProperties(properties);
		}
		void ReplaceSettingsProperty(IDictionary properties) {
			const string name = "ValueSourceSettings";
			PropertyDescriptor prop = (PropertyDescriptor)properties[name];
			if(prop != null) {
				properties[name] = new ParameterValueSourceSettingsPropertyDescriptor(prop, fDesignerHost);
			}
		}
		protected override void Dispose(bool disposing) {
			if(disposing && valuePropertyHelper != null) {
				valuePropertyHelper.Dispose();
				valuePropertyHelper = null;
			}
			base.Dispose(disposing);
		}
		class ParameterValueSourceSettingsPropertyDescriptor : WrappedPropertyDescriptor {
			IDesignerHost Host { get; set; }
			public ParameterValueSourceSettingsPropertyDescriptor(PropertyDescriptor oldPropertyDescriptor, IDesignerHost host) : base(oldPropertyDescriptor) {
				Host = host;
			}
			public override object GetValue(object component) {
				return this.OldPropertyDescriptor.GetValue(component);
			}
			public override void SetValue(object component, object value) {
				// When wrapping isn't possible for this site, new unsited boundary parameters are
				// still added to the host, and only if a host exists. Replaced boundaries are not
				// destroyed in this branch.
				if(!CanWrapProperty(MemberDescriptor.GetSite(component))) {
					if(Host != null && value is RangeParametersSettings)
						AddToHost((RangeParametersSettings)value, null);
					this.OldPropertyDescriptor.SetValue(component, value);
					return;
				}
				// The old settings are read before assigning, so the replaced boundary parameters
				// can still be found afterwards.
				RangeParametersSettings oldSettings = this.GetValue(component) as RangeParametersSettings;
				RangeParametersSettings newSettings = value as RangeParametersSettings;
				// New boundaries join the container before the property points to them. Old ones
				// are destroyed only after the property no longer points to them.
				if(newSettings != null)
					AddToHost(newSettings, oldSettings);
				this.OldPropertyDescriptor.SetValue(component, value);
				if(oldSettings != null)
					DestroyRangeValueSource(newSettings, oldSettings);
			}
			public override void ResetValue(object component) {
				RangeParametersSettings oldSettings = this.GetValue(component) as RangeParametersSettings;
				this.OldPropertyDescriptor.ResetValue(component);
				// Passing null as the new settings means every sited old boundary parameter is
				// destroyed.
				if(oldSettings != null)
					DestroyRangeValueSource(null, oldSettings);
			}
			void AddToHost(RangeParametersSettings newSettings, RangeParametersSettings oldSettings) {
				AddToHost(newSettings?.StartParameter, oldSettings?.StartParameter);
				AddToHost(newSettings?.EndParameter, oldSettings?.EndParameter);
			}
			void AddToHost(RangeBoundaryParameter newParameter, RangeBoundaryParameter oldParameter) {
				// Nothing is added when the same instance is reused, when it is null, or when it
				// is already sited. Otherwise it is added under its own Name.
				if(!object.ReferenceEquals(newParameter, oldParameter) && newParameter != null && newParameter.Site == null) {
					Host.AddToContainer(newParameter, newParameter.Name);
				}
			}
			void DestroyRangeValueSource(RangeParametersSettings newSettings, RangeParametersSettings oldSettings) {
				DestroyParameter(newSettings?.StartParameter, oldSettings?.StartParameter);
				DestroyParameter(newSettings?.EndParameter, oldSettings?.EndParameter);
			}
			void DestroyParameter(RangeBoundaryParameter newParameter, RangeBoundaryParameter oldParameter) {
				// Unsited old parameters were never in the container, so only sited ones are
				// destroyed.
				if(!object.ReferenceEquals(newParameter, oldParameter) && oldParameter != null && oldParameter.Site != null) {
					Host.DestroyComponent(oldParameter);
				}
			}
		}
		class ValuePropertyChangeHelper : PropertyChangeHelper {
			object oldStartValue;
			object oldEndValue;
			protected override string MainPropertyName { get { return "Value"; } }
			static PropertyDescriptor GetDependentProperty() {
				// The boundary parameter's own Value descriptor is used as the changed member in
				// notifications sent for the boundaries.
				return TypeDescriptor.GetProperties(typeof(RangeBoundaryParameter))["Value"];
			}
			protected override void RaiseComponentChanging() {
				Parameter parameter = (Parameter)Component;
				if(parameter.IsRangeParameter) {
					RangeParametersSettings settings = parameter.ValueSourceSettings as RangeParametersSettings;
					// These fields hold the boundary values between the changing call and the
					// later changed call, which reports the old/new pair.
					oldStartValue = settings.StartParameter.Value;
					oldEndValue = settings.EndParameter.Value;
					PropertyDescriptor dependentProperty = GetDependentProperty();
					ChangeService.OnComponentChanging(settings.StartParameter, dependentProperty);
					ChangeService.OnComponentChanging(settings.EndParameter, dependentProperty);
				}
			}
			protected override void RaiseComponentChanged() {
				Parameter parameter = (Parameter)Component;
				if(parameter.IsRangeParameter) {
					RangeParametersSettings settings = parameter.ValueSourceSettings as RangeParametersSettings;
					PropertyDescriptor dependentProperty = GetDependentProperty();
					// Reports the value captured before the change alongside the boundary's
					// current value.
					ChangeService.OnComponentChanged(settings.StartParameter, dependentProperty, oldStartValue, settings.StartParameter.Value);
					ChangeService.OnComponentChanged(settings.EndParameter, dependentProperty, oldEndValue, settings.EndParameter.Value);
				}
			}
		}
	}
}
