/*
 * Stand-in for the utilities' dependency container: services registered by type, instance or
 * factory and resolved with their constructor arguments, once per container unless registered
 * as transient.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DevExpress.Utils.IoC {
	public partial class IntegrityContainer : IServiceProvider, IDisposable {
		readonly Dictionary<Type, Registration> registrations = new Dictionary<Type, Registration>();
		public Registration RegisterType<TService, TImplementation>() where TImplementation : TService {
			var registration = new Registration(c => c.Create(typeof(TImplementation)));
			registrations[typeof(TService)] = registration;
			return registration;
		}
		public Registration RegisterInstance<TService>(TService instance) {
			var registration = new Registration(c => instance);
			registrations[typeof(TService)] = registration;
			return registration;
		}
		public Registration RegisterFactory<TService>(Func<IntegrityContainer, TService> factory) {
			var registration = new Registration(c => factory(c));
			registrations[typeof(TService)] = registration;
			return registration;
		}
		public bool IsRegistered(Type type) {
			return registrations.ContainsKey(type);
		}
		public T Resolve<T>() {
			return (T)Resolve(typeof(T));
		}
		public T GetService<T>() {
			return (T)GetService(typeof(T));
		}
		public object GetService(Type serviceType) {
			return registrations.ContainsKey(serviceType) || serviceType == typeof(IntegrityContainer) || serviceType == typeof(IServiceProvider) ? Resolve(serviceType) : null;
		}
		public object Resolve(Type type) {
			if(type == typeof(IntegrityContainer) || type == typeof(IServiceProvider))
				return this;
			if(registrations.TryGetValue(type, out Registration registration))
				return registration.Get(this);
			if(!type.IsAbstract && !type.IsInterface)
				return Create(type);
			throw new InvalidOperationException("Nothing is registered for " + type.FullName);
		}
		object Create(Type type) {
			ConstructorInfo constructor = type.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
				.OrderByDescending(c => c.GetParameters().Length).First();
			object[] arguments = constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray();
			return constructor.Invoke(arguments);
		}
		public void Dispose() {
			foreach(Registration registration in registrations.Values)
				registration.DisposeInstance();
			registrations.Clear();
		}
		public partial class Registration {
			readonly Func<IntegrityContainer, object> create;
			bool transient;
			bool created;
			object instance;
			internal Registration(Func<IntegrityContainer, object> create) {
				this.create = create;
			}
			public Registration AsTransient() {
				transient = true;
				return this;
			}
			internal object Get(IntegrityContainer container) {
				if(transient)
					return create(container);
				if(!created) {
					instance = create(container);
					created = true;
				}
				return instance;
			}
			internal void DisposeInstance() {
				if(created && instance is System.Windows.Forms.Control control)
					control.Dispose();
			}
		}
	}
}
