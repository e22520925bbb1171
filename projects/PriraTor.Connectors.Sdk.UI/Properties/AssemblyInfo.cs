using System.Runtime.CompilerServices;

// IDialog and the helpers built on it are internal, as in the copies the connectors once compiled; the
// integrations UI implements IDialog for WPF windows and shows forms through them.
[assembly: InternalsVisibleTo("PriraTor.Integrations.UI")]
