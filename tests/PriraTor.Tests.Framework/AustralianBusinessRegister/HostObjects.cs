/*
 * Gives a service connector's actions the two host objects they read: an IContext whose logger
 * discards everything and whose GetService hands back the type's default, and an ISettings that is
 * a plain list of settings looked up by id. Each Add*Setting method keeps only the id, the
 * starting value and, for check boxes, the value that counts as checked. Title, label, validations
 * and list values are dropped. Adding an id that is already present returns false and keeps the
 * first setting.
 */
namespace PriraTor.Tests.Framework.AustralianBusinessRegister
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Sdk.Service;

    // What 031 passes to a service connector's actions, kept to what the register's actions read.

    /// <summary>The context of one service call.</summary>
    internal sealed class ServiceContext : IContext
    {
        public Microsoft.Extensions.Logging.ILogger Logger => NullLogger.Instance;

        /// <summary>
        /// default(T) is null for any reference or interface type, so an action that asks for a
        /// service gets null.
        /// </summary>
        public T GetService<T>() => default(T);
    }

    /// <summary>Service settings as the definitions made them, then filled by the host.</summary>
    internal sealed class ServiceSettings : List<ISetting>, ISettings
    {
        private sealed class Setting : ISetting
        {
            public string Id { get; set; }
            public string Value { get; set; }
            public string DefaultValue { get; set; }
            public string CheckedValue { get; set; }
            /// <summary>
            /// Only check boxes set CheckedValue; any other setting has null there, so it reads as
            /// checked only while its Value is also null.
            /// </summary>
            public bool Checked => Value == CheckedValue;
        }

        /// <summary>
        /// Matches ignoring case and returns the first hit or null, so "Name" and "NAME" reach the
        /// same setting.
        /// </summary>
        public ISetting this[string id] => this.FirstOrDefault(s => string.Equals(s.Id, id, StringComparison.OrdinalIgnoreCase));

        public bool Contains(string id) => this[id] != null;

        public bool AddTextSetting(string name, string title, string label, TextBoxValidations validations = TextBoxValidations.None, string defaultValue = "") => Add(name, defaultValue);

        public bool AddPasswordSetting(string name, string title, string label, string defaultValue = "") => Add(name, defaultValue);

        public bool AddCheckBoxSetting(string name, string title, string label, string checked_value = "true", string unchecked_value = "false", bool checked_state = false) =>
            Add(name, checked_state ? checked_value : unchecked_value, checked_value);

        public bool AddListSetting(string name, string title, string label, string defaultValue, IEnumerable<string> values) => Add(name, defaultValue);

        /// <summary>
        /// DefaultValue is a copy of the starting value.
        /// </summary>
        private bool Add(string id, string value, string checked_value = null)
        {
            if (Contains(id))
                return false;
            Add(new Setting { Id = id, Value = value, DefaultValue = value, CheckedValue = checked_value });
            return true;
        }
    }
}
