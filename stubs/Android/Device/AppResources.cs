// The app's resources: names from its Resource class, layout and menu files from its Resources folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace Android.Device
{
    internal sealed class AppResources
    {
        private static readonly XNamespace AndroidXml = "http://schemas.android.com/apk/res/android";
        private readonly Dictionary<string, Dictionary<int, string>> _names = new Dictionary<string, Dictionary<int, string>>();
        private readonly string _folder;
        private readonly Assembly _assembly;

        internal static AppResources Current;

        // The app's Resource class is the type named Resource, in its assembly, that has a nested Layout class.
        internal AppResources(Assembly assembly)
        {
            _assembly = assembly;
            // CodeBase: the assembly's own folder, also when the test runner runs a shadow copy of it.
            _folder = Path.Combine(Path.GetDirectoryName(new Uri(assembly.CodeBase).LocalPath), "Resources");
            Type[] types;
            try { types = assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(type => type != null).ToArray(); }
            var resource = types.FirstOrDefault(type => type.Name == "Resource" && type.GetNestedType("Layout") != null);
            if (resource == null) throw new InvalidOperationException("No Resource class with a nested Layout class in " + assembly.Location);
            foreach (var kind in resource.GetNestedTypes())
                _names[kind.Name] = kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(field => field.FieldType == typeof(int))
                    .GroupBy(field => (int)field.GetValue(null)).ToDictionary(group => group.Key, group => group.First().Name);
        }

        internal string Name(string kind, int id)
        {
            Dictionary<int, string> names;
            string name;
            return _names.TryGetValue(kind, out names) && names.TryGetValue(id, out name) ? name : null;
        }

        internal int Id(string kind, string name)
        {
            Dictionary<int, string> names;
            if (!_names.TryGetValue(kind, out names)) return -1;
            var entry = names.FirstOrDefault(pair => pair.Value == name);
            return entry.Value == null ? -1 : entry.Key;
        }

        internal View Inflate(Context context, int layoutId, ViewGroup root, bool attachToRoot)
        {
            var element = Load("layout", Name("Layout", layoutId), ".axml", layoutId);
            var view = Build(context, element, root);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        internal void InflateMenu(int menuId, ActionMenu menu)
        {
            // Only top-level item elements and their id, title and visible attributes are read,
            // while Android's MenuInflater also reads groups, submenus and other attributes.
            foreach (var item in Load("menu", Name("Menu", menuId) ?? Name("Layout", menuId), ".xml", menuId).Elements("item"))
            {
                var idName = ReferenceName((string)item.Attribute(AndroidXml + "id"));
                menu.Items.Add(new ActionMenuItem { IdName = idName, ItemId = Id("Id", idName), Title = (string)item.Attribute(AndroidXml + "title"), Visible = (string)item.Attribute(AndroidXml + "visible") != "false" });
            }
        }

        private XElement Load(string folder, string name, string extension, int id)
        {
            if (name == null) throw new InvalidOperationException("No " + folder + " resource with id " + id + " in the app's Resource class");
            var path = Path.Combine(Path.Combine(_folder, folder), name + extension);
            if (!File.Exists(path)) throw new FileNotFoundException("Missing " + folder + " resource file " + path, path);
            return XDocument.Load(path).Root;
        }

        // Builds the view of an element and its children; a view under a parent gets that parent's layout params.
        private View Build(Context context, XElement element, ViewGroup parent)
        {
            var view = (View)Activator.CreateInstance(ViewType(element.Name.LocalName), context);
            // Only the attributes in the switch below take effect in this stub, while Android
            // applies every attribute the view class supports.
            foreach (var attribute in element.Attributes().Where(attribute => attribute.Name.Namespace == AndroidXml))
            {
                var value = attribute.Value;
                switch (attribute.Name.LocalName)
                {
                    case "id":
                        view.IdName = ReferenceName(value);
                        view.Id = Id("Id", view.IdName);
                        break;
                    // Text and hint are used as written, so an @string reference stays unresolved
                    // here, unlike Android.
                    case "text": ((TextView)view).Text = value; break;
                    case "hint": ((TextView)view).Hint = value; break;
                    case "visibility": view.Visibility = (ViewStates)Enum.Parse(typeof(ViewStates), value, true); break;
                    case "enabled": view.Enabled = value != "false"; break;
                    case "src": ((ImageView)view).SetImageResource(Drawable(value)); break;
                    case "background":
                        // Alpha is always 255 and only the last six hex digits are read, so
                        // #AARRGGBB loses its alpha and #RGB is not read as Android reads it.
                        if (value.StartsWith("#")) view.Background = Color.Argb(255, Convert.ToInt32(value.Substring(value.Length - 6, 2), 16), Convert.ToInt32(value.Substring(value.Length - 4, 2), 16), Convert.ToInt32(value.Substring(value.Length - 2, 2), 16));
                        else view.BackgroundResource = Drawable(value);
                        break;
                }
            }
            if (parent != null) view.LayoutParameters = parent.GenerateLayoutParams(Size(element, "layout_width"), Size(element, "layout_height"));
            foreach (var child in element.Elements()) ((ViewGroup)view).AddView(Build(context, child, (ViewGroup)view));
            return view;
        }

        private static int Size(XElement element, string name)
        {
            var value = (string)element.Attribute(AndroidXml + name) ?? "wrap_content";
            if (value == "match_parent" || value == "fill_parent") return -1;
            if (value == "wrap_content") return -2;
            // Every unit except px is scaled by Xdpi / 160. Android instead scales dp by the
            // display density, and sp, pt, in and mm by their own rules.
            return (int)(double.Parse(new string(value.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray()), System.Globalization.CultureInfo.InvariantCulture) * (value.EndsWith("px") ? 1 : Phone.Metrics.Xdpi / 160));
        }

        private int Drawable(string reference)
        {
            var kind = reference.StartsWith("@mipmap/") ? "Mipmap" : "Drawable";
            return Id(kind, ReferenceName(reference));
        }

        private static string ReferenceName(string reference) { return reference == null ? null : reference.Substring(reference.IndexOf('/') + 1); }

        // Short names are the platform's view classes; dotted names are full class names, in any case.
        private Type ViewType(string name)
        {
            var platform = typeof(View).Assembly.GetTypes().Where(candidate => typeof(View).IsAssignableFrom(candidate));
            var type = name.Contains(".")
                ? platform.Concat(_assembly.GetTypes()).FirstOrDefault(candidate => string.Equals(candidate.FullName, name, StringComparison.OrdinalIgnoreCase))
                : platform.FirstOrDefault(candidate => candidate.Name == name && (candidate.Namespace == "Android.Widget" || candidate.Namespace == "Android.Views" || candidate.Namespace == "Android.Webkit"));
            if (type == null) throw new InvalidOperationException("Unknown view element <" + name + "> in the app's layouts");
            return type;
        }
    }
}
