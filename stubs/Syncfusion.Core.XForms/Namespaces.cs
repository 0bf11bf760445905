// Stand-in for Syncfusion's Xamarin packages (not served here): the app names these namespaces
// in using lines only and calls no member of them, so each holds only this empty holder.
namespace Syncfusion.XForms.Core { static class NamespaceHolder { } }
namespace Syncfusion.XForms.Accordion { static class NamespaceHolder { } }
namespace Syncfusion.XForms.EffectsView { static class NamespaceHolder { } }
namespace Syncfusion.XForms.Graphics { static class NamespaceHolder { } }
namespace Syncfusion.SfPicker.XForms { static class NamespaceHolder { } }
namespace Syncfusion.DataSource { static class NamespaceHolder { } }
namespace Syncfusion.DataSource.Extensions { static class NamespaceHolder { } }
