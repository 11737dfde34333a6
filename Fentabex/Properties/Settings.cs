using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;

namespace Fentabex.Properties
{
    /// <summary>
    /// Two things Mono does differently from .NET are evened out here. Mono's settings provider
    /// writes a setting that was never assigned as an empty value, which reads back as the type's
    /// empty value (a DateTime becomes 0001-01-01): each value is assigned to itself before a save.
    /// And Mono's data binding follows a data source only through "NameChanged" events, not through
    /// INotifyPropertyChanged: the type description below offers such an event for each setting, so
    /// controls bound to a setting follow its changes as they do on .NET.
    /// </summary>
    [TypeDescriptionProvider(typeof(ChangedEventsProvider))]
    public sealed partial class Settings
    {
        public Settings()
        {
            this.SettingsSaving += (sender, e) =>
            {
                foreach (SettingsProperty property in this.Properties)
                {
                    // Through the value object, so no PropertyChanged is raised for it.
                    SettingsPropertyValue value = this.PropertyValues[property.Name];
                    if (value != null)
                    {
                        value.PropertyValue = value.PropertyValue;
                    }
                }
            };
        }

        private class ChangedEventsProvider : TypeDescriptionProvider
        {
            public ChangedEventsProvider() : base(TypeDescriptor.GetProvider(typeof(ApplicationSettingsBase)))
            {
            }

            public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
            {
                return new ChangedEventsDescriptor(base.GetTypeDescriptor(objectType, instance));
            }
        }

        private static readonly Dictionary<string, ChangedEvent> ChangedEvents = new Dictionary<string, ChangedEvent>();

        private class ChangedEventsDescriptor : CustomTypeDescriptor
        {
            public ChangedEventsDescriptor(ICustomTypeDescriptor parent) : base(parent)
            {
            }

            public override EventDescriptorCollection GetEvents()
            {
                return WithChangedEvents(base.GetEvents());
            }

            public override EventDescriptorCollection GetEvents(Attribute[] attributes)
            {
                return WithChangedEvents(base.GetEvents(attributes));
            }

            private EventDescriptorCollection WithChangedEvents(EventDescriptorCollection events)
            {
                var all = events.Cast<EventDescriptor>().ToList();
                lock (ChangedEvents)
                {
                    foreach (PropertyDescriptor property in GetProperties())
                    {
                        ChangedEvent changed;
                        if (!ChangedEvents.TryGetValue(property.Name, out changed))
                        {
                            changed = new ChangedEvent(property.Name);
                            ChangedEvents[property.Name] = changed;
                        }
                        all.Add(changed);
                    }
                }
                return new EventDescriptorCollection(all.ToArray());
            }
        }

        /// <summary>"NameChanged": raised when PropertyChanged names the setting (or names none: all changed).</summary>
        private class ChangedEvent : EventDescriptor
        {
            private readonly string setting;
            private readonly Dictionary<Delegate, PropertyChangedEventHandler> handlers = new Dictionary<Delegate, PropertyChangedEventHandler>();

            public ChangedEvent(string setting) : base(setting + "Changed", null)
            {
                this.setting = setting;
            }

            public override Type ComponentType
            {
                get { return typeof(Settings); }
            }

            public override Type EventType
            {
                get { return typeof(EventHandler); }
            }

            public override bool IsMulticast
            {
                get { return true; }
            }

            public override void AddEventHandler(object component, Delegate value)
            {
                PropertyChangedEventHandler handler = (sender, e) =>
                {
                    if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == setting)
                    {
                        value.DynamicInvoke(sender, EventArgs.Empty);
                    }
                };
                lock (handlers)
                {
                    handlers[value] = handler;
                }
                ((INotifyPropertyChanged)component).PropertyChanged += handler;
            }

            public override void RemoveEventHandler(object component, Delegate value)
            {
                PropertyChangedEventHandler handler;
                lock (handlers)
                {
                    if (!handlers.TryGetValue(value, out handler))
                    {
                        return;
                    }
                    handlers.Remove(value);
                }
                ((INotifyPropertyChanged)component).PropertyChanged -= handler;
            }
        }
    }
}
