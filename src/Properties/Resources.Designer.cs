using System.Drawing;
using System.Globalization;
using System.Resources;

namespace iDBFShow.Properties
{
    // строго типизированный доступ к ресурсам
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Runtime.CompilerServices.CompilerGenerated]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null) resourceMan = new ResourceManager("iDBFShow.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Icon _0553
        {
            get { return (Icon)ResourceManager.GetObject("_0553", resourceCulture); }
        }

        internal static Bitmap _1371712602_arrow_large_up
        {
            get { return (Bitmap)ResourceManager.GetObject("_1371712602_arrow_large_up", resourceCulture); }
        }

        internal static Bitmap _1371712632_arrow_large_down
        {
            get { return (Bitmap)ResourceManager.GetObject("_1371712632_arrow_large_down", resourceCulture); }
        }

        internal static Bitmap _goto
        {
            get { return (Bitmap)ResourceManager.GetObject("_goto", resourceCulture); }
        }

        internal static Bitmap _new
        {
            get { return (Bitmap)ResourceManager.GetObject("_new", resourceCulture); }
        }

        internal static Bitmap about
        {
            get { return (Bitmap)ResourceManager.GetObject("about", resourceCulture); }
        }

        internal static Bitmap apply
        {
            get { return (Bitmap)ResourceManager.GetObject("apply", resourceCulture); }
        }

        internal static Bitmap cancel
        {
            get { return (Bitmap)ResourceManager.GetObject("cancel", resourceCulture); }
        }

        internal static Bitmap clear
        {
            get { return (Bitmap)ResourceManager.GetObject("clear", resourceCulture); }
        }

        internal static Bitmap copy
        {
            get { return (Bitmap)ResourceManager.GetObject("copy", resourceCulture); }
        }

        internal static Bitmap crypt
        {
            get { return (Bitmap)ResourceManager.GetObject("crypt", resourceCulture); }
        }

        internal static Bitmap dubl
        {
            get { return (Bitmap)ResourceManager.GetObject("dubl", resourceCulture); }
        }

        internal static Bitmap exit
        {
            get { return (Bitmap)ResourceManager.GetObject("exit", resourceCulture); }
        }

        internal static Bitmap export
        {
            get { return (Bitmap)ResourceManager.GetObject("export", resourceCulture); }
        }

        internal static Bitmap filtr
        {
            get { return (Bitmap)ResourceManager.GetObject("filtr", resourceCulture); }
        }

        internal static Bitmap find
        {
            get { return (Bitmap)ResourceManager.GetObject("find", resourceCulture); }
        }

        internal static Bitmap glaz
        {
            get { return (Bitmap)ResourceManager.GetObject("glaz", resourceCulture); }
        }

        internal static Bitmap glaz_use
        {
            get { return (Bitmap)ResourceManager.GetObject("glaz_use", resourceCulture); }
        }

        internal static Bitmap group
        {
            get { return (Bitmap)ResourceManager.GetObject("group", resourceCulture); }
        }

        internal static Bitmap join
        {
            get { return (Bitmap)ResourceManager.GetObject("join", resourceCulture); }
        }

        internal static Bitmap math
        {
            get { return (Bitmap)ResourceManager.GetObject("math", resourceCulture); }
        }

        internal static Bitmap modify
        {
            get { return (Bitmap)ResourceManager.GetObject("modify", resourceCulture); }
        }

        internal static Bitmap open
        {
            get { return (Bitmap)ResourceManager.GetObject("open", resourceCulture); }
        }

        internal static Bitmap paste
        {
            get { return (Bitmap)ResourceManager.GetObject("paste", resourceCulture); }
        }

        internal static Bitmap redo
        {
            get { return (Bitmap)ResourceManager.GetObject("redo", resourceCulture); }
        }

        internal static Bitmap save
        {
            get { return (Bitmap)ResourceManager.GetObject("save", resourceCulture); }
        }

        internal static Bitmap setup
        {
            get { return (Bitmap)ResourceManager.GetObject("setup", resourceCulture); }
        }

        internal static Bitmap sort
        {
            get { return (Bitmap)ResourceManager.GetObject("sort", resourceCulture); }
        }

        internal static Bitmap sum
        {
            get { return (Bitmap)ResourceManager.GetObject("sum", resourceCulture); }
        }

        internal static Bitmap undo
        {
            get { return (Bitmap)ResourceManager.GetObject("undo", resourceCulture); }
        }
    }
}
