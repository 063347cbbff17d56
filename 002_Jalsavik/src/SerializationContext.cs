/*
 * Saves an object graph into a tree of named entries and rebuilds it later. Serialize makes a
 * Save-mode root; each saved object writes entries with Add and AddReference, and nested savable
 * objects get child contexts that share the root. Only the root holds the identity-based object
 * ids, announced objects, pending references and messages. ToBytes writes the tree in a tagged
 * binary layout and FromBytes reads it back into a Root-mode root. Load switches the tree to Load
 * mode, runs the loader that reads with the Get methods, and throws if any reference was never
 * announced.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Jalsavik
{
    /// <summary>
    /// A tree of named entries that an object graph is saved into and loaded from. Entries hold
    /// scalars (kept as invariant text with their type), lists, dictionaries, child contexts of
    /// nested <see cref="ISerializationContextAble"/> objects and references to objects saved
    /// elsewhere in the same tree. The tree turns into bytes with <see cref="ToBytes"/> and back
    /// with <see cref="FromBytes"/>.
    /// </summary>
    public class SerializationContext
    {
        /// <summary>
        /// Describes one reference still pending when Load ends; Load gathers these into the
        /// exception it throws.
        /// </summary>
        public class UnresolvedReference
        {
            private string _fullName;
            private int _objectId;

            public UnresolvedReference(string fullName, int objectId)
            {
                _fullName = fullName;
                _objectId = objectId;
            }

            /// <summary>Path of the context and name of the entry that holds the reference.</summary>
            public string FullName { get { return _fullName; } }
            public int ObjectId { get { return _objectId; } }
        }

        /// <summary>
        /// ReportAbnormality maps Info and Warning to the message types of the same name, and
        /// Exception to Error.
        /// </summary>
        public enum ReportReason { Exception, Warning, Info }

        /// <summary>
        /// Thrown by the (string) constructor of an <see cref="ISerializationContextCustomDirect"/>
        /// type that cannot read the given string.
        /// </summary>
        public class CustomConverterException : Exception
        {
            public CustomConverterException(string message) : base(message) { }
        }

        public delegate void LoadHandler(SerializationContext sc);

        /// <summary>
        /// Kept as an ordinary root entry, so ToBytes writes it, and a root-level Add under this
        /// name throws as a duplicate.
        /// </summary>
        private const string FileVersionKey = "__fileVersion";
        /// <summary>
        /// The first Int32 of the ToBytes output; FromBytes rejects any other value, so a layout
        /// change needs a new number here.
        /// </summary>
        private const int BytesFormatVersion = 1;

        // entry values
        private class Scalar { public string TypeName; public string Text; }
        /// <summary>
        /// ObjectId is -1 when AddReference was given null.
        /// </summary>
        private class Reference { public int ObjectId; }
        /// <summary>
        /// Items are null, Scalar, SerializationContext, ItemList or ItemDictionary, in saved
        /// order.
        /// </summary>
        private class ItemList { public List<object> Items = new List<object>(); }
        /// <summary>
        /// A list of pairs rather than a dictionary, so keys keep their saved order and keys with
        /// the same text are all kept. Keys are stored as text with no type.
        /// </summary>
        private class ItemDictionary { public List<KeyValuePair<string, object>> Items = new List<KeyValuePair<string, object>>(); }

        /// <summary>
        /// A GetReference whose target was not announced yet. It waits in the root until
        /// AnnounceReferenceableObject supplies that id or Load ends.
        /// </summary>
        private class PendingReference
        {
            public int ObjectId;
            public string FullName;
            public Action<object> Found;
        }

        /// <summary>
        /// Compares by instance, so objects that define their own Equals still get one id per
        /// instance; two equal but distinct objects get two ids.
        /// </summary>
        private class IdentityComparer : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
            public int GetHashCode(object obj) { return RuntimeHelpers.GetHashCode(obj); }
        }

        /// <summary>
        /// Shared by every caller. It has no entries, so every Get returns the default, and
        /// _AddEntry refuses to add to it. Its id is -1, so announcing it does nothing.
        /// </summary>
        private static readonly SerializationContext _empty = new SerializationContext(null, "(empty)", SerializationContextMode.Init);

        private SerializationContextMode _mode;
        private SerializationContext _root;
        /// <summary>
        /// The slash-separated place in the tree, such as root/items[2]; used in messages and
        /// reference names.
        /// </summary>
        private string _path;
        /// <summary>
        /// Null for contexts that hold no object; then ToString prints only the path and Load skips
        /// its type check.
        /// </summary>
        private string _classType;
        /// <summary>
        /// -1 means the context has no object id.
        /// </summary>
        private int _objectId = -1;
        /// <summary>
        /// Entry names in insertion order, which _Write follows, since _entries alone gives no
        /// order.
        /// </summary>
        private List<string> _keys = new List<string>();
        /// <summary>
        /// Values are null, Scalar, Reference, ItemList, ItemDictionary or a child
        /// SerializationContext.
        /// </summary>
        private Dictionary<string, object> _entries = new Dictionary<string, object>();

        // root only
        private Dictionary<object, int> _savedObjectIds;
        private Dictionary<int, object> _announcedObjects;
        private List<PendingReference> _pendingReferences;
        private MessagesManager _messagesManager;

        private SerializationContext(SerializationContext root, string path, SerializationContextMode mode)
        {
            // A null root makes this context a root that points to itself.
            _root = root ?? this;
            _path = path;
            _mode = mode;
            if (root == null)
            {
                _savedObjectIds = new Dictionary<object, int>(new IdentityComparer());
                _announcedObjects = new Dictionary<int, object>();
                _pendingReferences = new List<PendingReference>();
                _messagesManager = new MessagesManager();
            }
        }

        /// <summary>
        /// The context of a new object: nothing saved, every Get gives the default.
        /// </summary>
        public static SerializationContext Empty
        {
            get { return _empty; }
        }

        public SerializationContextMode Mode
        {
            get { return _mode; }
        }

        /// <summary>True when the object is made new rather than loaded.</summary>
        public bool IsEmpty
        {
            get { return _mode == SerializationContextMode.Init || _mode == SerializationContextMode.Empty; }
        }

        /// <summary>Type name (with assembly name) of the object saved in this context.</summary>
        public string ClassType
        {
            get { return _classType; }
        }

        public SerializationContext RootSerializationContext
        {
            get { return _root; }
        }

        /// <summary>The file version given to <see cref="Serialize"/>.</summary>
        public int FileVersion
        {
            // Read from the root, so every context in the tree gives the same value; a tree
            // without the entry gives 0.
            get { return _root.Get<int>(FileVersionKey, 0); }
        }

        /// <summary>The abnormalities reported while saving or loading this tree.</summary>
        public MessagesManager MessagesManager
        {
            get { return _root._messagesManager; }
        }

        public override string ToString()
        {
            return _classType != null ? string.Format("{0} ({1})", _path, _classType) : _path;
        }

        #region Reading

        /// <summary>
        /// A missing entry gives defaultValue, but an entry saved as null gives default(T). For
        /// example, Get&lt;int&gt;("n", 5) gives 5 when n was never added and 0 when null was
        /// added. A non-scalar entry throws; a value that cannot convert is reported as a warning
        /// and gives defaultValue.
        /// </summary>
        public T Get<T>(string name, T defaultValue)
        {
            object entry;
            if (!_entries.TryGetValue(name, out entry))
            {
                return defaultValue;
            }
            if (entry == null)
            {
                return default(T);
            }
            if (!(entry is Scalar))
            {
                throw new SerializationContextException("Entry is not a single value.", this, name);
            }
            try
            {
                return (T)_FromScalar((Scalar)entry, typeof(T));
            }
            catch (Exception ex)
            {
                ReportAbnormality(ReportReason.Warning, string.Format("{0}: {1}: cannot read \"{2}\" as {3}: {4}",
                    this, name, ((Scalar)entry).Text, typeof(T).Name, _InnerMessage(ex)));
                return defaultValue;
            }
        }

        /// <summary>
        /// An iterator: nothing runs, not even the list check, until enumeration starts, so a wrong
        /// entry kind throws at the first MoveNext. A missing or null entry gives an empty
        /// sequence; each item goes through _FromItem.
        /// </summary>
        public IEnumerable<T> GetEnumerable<T>(string name)
        {
            object entry;
            if (!_entries.TryGetValue(name, out entry) || entry == null)
            {
                yield break;
            }
            ItemList list = entry as ItemList;
            if (list == null)
            {
                throw new SerializationContextException("Entry is not a list.", this, name);
            }
            foreach (object item in list.Items)
            {
                yield return (T)_FromItem(item, typeof(T), name);
            }
        }

        public IEnumerable<KeyValuePair<TK, TV>> GetDictionaryEnumerable<TK, TV>(string name)
        {
            object entry;
            if (!_entries.TryGetValue(name, out entry) || entry == null)
            {
                yield break;
            }
            ItemDictionary dict = entry as ItemDictionary;
            if (dict == null)
            {
                throw new SerializationContextException("Entry is not a dictionary.", this, name);
            }
            foreach (KeyValuePair<string, object> kvp in dict.Items)
            {
                // Keys were saved as bare text, so a Scalar is rebuilt here with TK as its type
                // for the conversion.
                TK key = (TK)_FromScalar(new Scalar { TypeName = typeof(TK).AssemblyQualifiedName, Text = kvp.Key }, typeof(TK));
                yield return new KeyValuePair<TK, TV>(key, (TV)_FromItem(kvp.Value, typeof(TV), name));
            }
        }

        /// <summary>
        /// The context of a nested object of type T, or <see cref="Empty"/> if none was saved.
        /// </summary>
        public SerializationContext GetSubContext<T>(string name)
        {
            object entry;
            if (!_entries.TryGetValue(name, out entry) || entry == null)
            {
                // Missing and null entries both give the shared Empty, whose IsEmpty is true.
                return Empty;
            }
            SerializationContext sub = entry as SerializationContext;
            if (sub == null)
            {
                throw new SerializationContextException("Entry is not a sub context.", this, name);
            }
            return sub;
        }

        /// <summary>
        /// Reads a reference. <paramref name="found"/> is called with the target once it has been
        /// announced (at once, or later during the same Load); <paramref name="notFound"/> at once
        /// if no target was saved.
        /// </summary>
        public void GetReference<T>(string name, Action<T> found, Action notFound) where T : class
        {
            object entry;
            // A missing entry, a null entry and an id below zero (null saved with AddReference)
            // all call notFound at once.
            if (!_entries.TryGetValue(name, out entry) || entry == null || ((Reference)entry).ObjectId < 0)
            {
                notFound();
                return;
            }
            int id = ((Reference)entry).ObjectId;
            // Used only to name the reference if Load ends with it unresolved.
            string fullName = _path + "/" + name;
            // Wraps found with the type check, so the check runs whenever the target becomes
            // known. That may be later, inside AnnounceReferenceableObject, and a wrong type
            // throws there.
            Action<object> cast = delegate(object obj)
            {
                T target = obj as T;
                if (target == null)
                {
                    throw new SerializationContextException(string.Format("Referenced object is a {0}, not a {1}.", obj.GetType().Name, typeof(T).Name), this, name);
                }
                found(target);
            };
            object announced;
            // Targets announced earlier in this Load resolve at once; others wait in the root's
            // pending list.
            if (_root._announcedObjects.TryGetValue(id, out announced))
            {
                cast(announced);
            }
            else
            {
                _root._pendingReferences.Add(new PendingReference { ObjectId = id, FullName = fullName, Found = cast });
            }
        }

        /// <summary>
        /// Makes a loaded object the target of the references to the object saved in objectsContext.
        /// </summary>
        public void AnnounceReferenceableObject(SerializationContext objectsContext, object obj)
        {
            // Contexts without an id, Empty among them, are ignored.
            if (objectsContext == null || objectsContext._objectId < 0)
            {
                return;
            }
            int id = objectsContext._objectId;
            // Stored so that later GetReference calls resolve at once. Announcing the same id
            // again replaces the target only for later readers.
            _root._announcedObjects[id] = obj;
            List<PendingReference> pending = _root._pendingReferences;
            for (int i = 0; i < pending.Count; i++)
            {
                if (pending[i].ObjectId == id)
                {
                    PendingReference pr = pending[i];
                    // Removed before Found runs, and i steps back so the element shifted into this
                    // slot is still checked. A Found that adds pending references appends them,
                    // and the loop still reaches them because Count is read on each pass.
                    pending.RemoveAt(i--);
                    pr.Found(obj);
                }
            }
        }

        /// <summary>
        /// Loads the tree: calls the loader with this root context, then resolves the references.
        /// </summary>
        /// <exception cref="SerializationContextUnresolvedReferencesFoundException">If references remain unresolved.</exception>
        public void Load<T>(LoadHandler loader)
        {
            if (_root != this)
            {
                throw new ProgrammingException("Load must be called on the root context.");
            }
            if (_classType != null)
            {
                // A type name that cannot be resolved skips the check instead of failing.
                Type type = Type.GetType(_classType, false);
                if (type != null && !typeof(T).IsAssignableFrom(type))
                {
                    throw new SerializationContextException(string.Format("Holds a {0}, not a {1}.", type.Name, typeof(T).Name), this);
                }
            }
            // Every context in the tree switches to Load before the loader runs.
            _SetMode(SerializationContextMode.Load);
            // Cleared so a repeated Load starts without targets or waiting references from an
            // earlier run.
            _announcedObjects.Clear();
            _pendingReferences.Clear();
            loader(this);
            // Whatever is still pending has no target anywhere in the tree. It is reported as an
            // error message on the root and thrown, with the list cleared first.
            if (_pendingReferences.Count > 0)
            {
                List<UnresolvedReference> unresolved = new List<UnresolvedReference>();
                foreach (PendingReference pr in _pendingReferences)
                {
                    unresolved.Add(new UnresolvedReference(pr.FullName, pr.ObjectId));
                }
                _pendingReferences.Clear();
                SerializationContextUnresolvedReferencesFoundException ex = new SerializationContextUnresolvedReferencesFoundException(unresolved, this);
                ReportAbnormality(ReportReason.Exception, ex.Message);
                throw ex;
            }
        }

        private void _SetMode(SerializationContextMode mode)
        {
            _mode = mode;
            foreach (object entry in _entries.Values)
            {
                // Recurses into child contexts held directly, in lists or in dictionary values.
                _ForEachContext(entry, delegate(SerializationContext sc) { sc._SetMode(mode); });
            }
        }

        /// <summary>
        /// Scalars, references and nulls hold no contexts and are skipped.
        /// </summary>
        private static void _ForEachContext(object entry, Action<SerializationContext> action)
        {
            if (entry is SerializationContext)
            {
                action((SerializationContext)entry);
            }
            else if (entry is ItemList)
            {
                foreach (object item in ((ItemList)entry).Items) _ForEachContext(item, action);
            }
            else if (entry is ItemDictionary)
            {
                foreach (KeyValuePair<string, object> kvp in ((ItemDictionary)entry).Items) _ForEachContext(kvp.Value, action);
            }
        }

        /// <summary>
        /// Turns one stored item into a value of the given type. Null stays null, scalars go
        /// through _FromScalar, and a child context is either returned as it is or used to build a
        /// new object.
        /// </summary>
        private object _FromItem(object item, Type type, string name)
        {
            if (item == null)
            {
                return null;
            }
            if (item is Scalar)
            {
                return _FromScalar((Scalar)item, type);
            }
            SerializationContext sc = item as SerializationContext;
            if (sc == null)
            {
                throw new SerializationContextException("Item is neither a value nor a context.", this, name);
            }
            // True for SerializationContext and for object, so reading items as object gives the
            // contexts themselves rather than built objects.
            if (type.IsAssignableFrom(typeof(SerializationContext)))
            {
                return sc;
            }
            // A nested object: made by its constructor whose first parameter is the context.
            ConstructorInfo best = null;
            // Picks, among constructors whose first parameter is SerializationContext (non-public
            // ones included), the one with the fewest parameters. With (SerializationContext) and
            // (SerializationContext, Owner), the first is used.
            foreach (ConstructorInfo ci in type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                ParameterInfo[] pars = ci.GetParameters();
                if (pars.Length > 0 && pars[0].ParameterType == typeof(SerializationContext) &&
                    (best == null || pars.Length < best.GetParameters().Length))
                {
                    best = ci;
                }
            }
            if (best == null)
            {
                throw new SerializationContextException(string.Format("{0} has no constructor taking a SerializationContext.", type.Name), this, name);
            }
            ParameterInfo[] parameters = best.GetParameters();
            object[] args = new object[parameters.Length];
            args[0] = sc;
            // The other parameters get zero values or null; a constructor (SerializationContext,
            // int, Owner) is called with (context, 0, null).
            for (int i = 1; i < args.Length; i++)
            {
                args[i] = parameters[i].ParameterType.IsValueType ? Activator.CreateInstance(parameters[i].ParameterType) : null;
            }
            return best.Invoke(args);
        }

        /// <summary>
        /// Tries conversions in a fixed order: string, a custom type's (string) constructor, enum
        /// name, round-trip DateTime, a TypeConverter from string, then a static Parse(string).
        /// </summary>
        private static object _FromScalar(Scalar scalar, Type type)
        {
            // For object, the saved type name decides. A null name (strings are saved without one)
            // or a name that cannot be resolved gives the text as a string.
            if (type == typeof(object))
            {
                Type stored = scalar.TypeName != null ? Type.GetType(scalar.TypeName, false) : typeof(string);
                type = stored ?? typeof(string);
            }
            // Nullable targets convert as their underlying type, so int? reads the text as int.
            Type underlying = Nullable.GetUnderlyingType(type) ?? type;
            string text = scalar.Text;
            if (underlying == typeof(string))
            {
                return text;
            }
            if (typeof(ISerializationContextCustomDirect).IsAssignableFrom(underlying))
            {
                ConstructorInfo ci = underlying.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(string) }, null);
                if (ci == null)
                {
                    throw new CustomConverterException(underlying.Name + " has no (string) constructor");
                }
                try
                {
                    return ci.Invoke(new object[] { text });
                }
                catch (TargetInvocationException ex)
                {
                    // The constructor's own exception is rethrown, so Get's warning shows its
                    // message instead of the reflection wrapper's.
                    throw ex.InnerException;
                }
            }
            if (underlying.IsEnum)
            {
                return Enum.Parse(underlying, text);
            }
            if (underlying == typeof(DateTime))
            {
                // Reads the round-trip "o" form that _ToScalar writes, keeping the DateTimeKind.
                return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }
            TypeConverter converter = TypeDescriptor.GetConverter(underlying);
            if (converter.CanConvertFrom(typeof(string)))
            {
                // Invariant culture matches ConvertToInvariantString on the saving side, so a
                // value saved under one culture reads back the same under another.
                return converter.ConvertFromInvariantString(text);
            }
            MethodInfo parse = _GetParseMethod(underlying);
            if (parse == null)
            {
                throw new CustomConverterException("no conversion from string to " + underlying.Name);
            }
            try
            {
                return parse.Invoke(null, new object[] { text });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        private static MethodInfo _GetParseMethod(Type type)
        {
            MethodInfo parse = type.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new Type[] { typeof(string) }, null);
            // Only a public static Parse(string) that returns exactly this type counts.
            return parse != null && parse.ReturnType == type ? parse : null;
        }

        private static string _InnerMessage(Exception ex)
        {
            // Goes one level deep; the outer message is used when there is no inner exception.
            return ex.InnerException != null ? ex.InnerException.Message : ex.Message;
        }

        #endregion

        #region Writing

        /// <summary>
        /// Adds a value: a scalar (string, bool, number, enum, Guid, Version, DateTime, ...), an
        /// <see cref="ISerializationContextCustomDirect"/>, a nested
        /// <see cref="ISerializationContextAble"/> (saved into a child context), a list or a
        /// dictionary of those, or null.
        /// </summary>
        public void Add(string name, object value)
        {
            // Names must be unique within a context; a second Add under the same name throws.
            _AddEntry(name, _ToItem(value, name));
        }

        /// <summary>
        /// Adds a reference to an object that is (or will be) saved elsewhere in the same tree.
        /// </summary>
        public void AddReference(string name, object referencedObject)
        {
            // Ids come from the root's table in first-seen order, so referencing an object before
            // or after it is saved gives the same id. With the root as 0, AddReference(a) first
            // gives a the id 1, and a later Add of a gives its child context id 1 too.
            _AddEntry(name, new Reference { ObjectId = referencedObject == null ? -1 : _root._GetObjectId(referencedObject) });
        }

        /// <summary>
        /// Saves a whole object graph into a new root context.
        /// </summary>
        public static SerializationContext Serialize(ISerializationContextAble root, int fileVersion)
        {
            // Save mode; the root object takes id 0 because the table is still empty.
            SerializationContext sc = new SerializationContext(null, "root", SerializationContextMode.Save);
            sc._classType = _TypeName(root.GetType());
            sc._objectId = sc._GetObjectId(root);
            // Added before root.Save, so it is the first root entry.
            sc.Add(FileVersionKey, fileVersion);
            root.Save(sc);
            return sc;
        }

        private void _AddEntry(string name, object entry)
        {
            if (this == _empty)
            {
                throw new ProgrammingException("Cannot add to the empty context.");
            }
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            // Also rejects names repeated in data read by FromBytes.
            if (_entries.ContainsKey(name))
            {
                throw new SerializationContextException("Entry does already exist.", this, name);
            }
            // _keys and _entries change together, so writing follows the order of adding.
            _keys.Add(name);
            _entries.Add(name, entry);
        }

        private int _GetObjectId(object obj)
        {
            int id;
            if (!_savedObjectIds.TryGetValue(obj, out id))
            {
                // The next id is the count, so ids run 0, 1, 2 in first-seen order and are never
                // reused.
                id = _savedObjectIds.Count;
                _savedObjectIds.Add(obj, id);
            }
            return id;
        }

        /// <summary>
        /// The order of checks matters. Strings come before IEnumerable because a string is
        /// enumerable. Custom and savable types come before the collection checks, so a collection
        /// class that saves itself stays one object. IDictionary comes before IEnumerable.
        /// </summary>
        private object _ToItem(object value, string path)
        {
            if (value == null)
            {
                return null;
            }
            if (value is string)
            {
                // Strings get no type name; _FromScalar treats a missing name as string.
                return new Scalar { Text = (string)value };
            }
            if (value is ISerializationContextCustomDirect)
            {
                return new Scalar { TypeName = _TypeName(value.GetType()), Text = ((ISerializationContextCustomDirect)value).SerializationContextGetString() };
            }
            if (value is ISerializationContextAble)
            {
                // The child shares the root and the mode. path names its place: the third element
                // of a list added as items in the root gets root/items[2].
                SerializationContext child = new SerializationContext(_root, _path + "/" + path, _mode);
                child._classType = _TypeName(value.GetType());
                // Taken from the root's table, so an object referenced earlier keeps its id.
                child._objectId = _root._GetObjectId(value);
                ((ISerializationContextAble)value).Save(child);
                return child;
            }
            if (value is IDictionary)
            {
                ItemDictionary dict = new ItemDictionary();
                foreach (DictionaryEntry de in (IDictionary)value)
                {
                    // Keys keep only their text, not their type; GetDictionaryEnumerable supplies
                    // the type when reading.
                    string key = _ToScalar(de.Key).Text;
                    dict.Items.Add(new KeyValuePair<string, object>(key, _ToItem(de.Value, path + "[" + key + "]")));
                }
                return dict;
            }
            if (value is IEnumerable)
            {
                ItemList list = new ItemList();
                foreach (object item in (IEnumerable)value)
                {
                    list.Items.Add(_ToItem(item, path + "[" + list.Items.Count + "]"));
                }
                return list;
            }
            return _ToScalar(value);
        }

        private Scalar _ToScalar(object value)
        {
            Type type = value.GetType();
            string text;
            if (value is string)
            {
                text = (string)value;
            }
            else if (type.IsEnum)
            {
                // Enums are saved by name, which Enum.Parse reads back.
                text = value.ToString();
            }
            else if (value is DateTime)
            {
                text = ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
            }
            else
            {
                TypeConverter converter = TypeDescriptor.GetConverter(type);
                // Both directions are required so that _FromScalar can read the text back with the
                // same converter.
                if (converter.CanConvertTo(typeof(string)) && converter.CanConvertFrom(typeof(string)))
                {
                    text = converter.ConvertToInvariantString(value);
                }
                else if (_GetParseMethod(type) != null)
                {
                    // e.g. System.Version: written with ToString, read with its static Parse(string)
                    text = value.ToString();
                }
                else
                {
                    throw new SerializationContextException(string.Format("Cannot save a value of type {0}.", type.FullName), this);
                }
            }
            // TypeName is null only for strings.
            return new Scalar { TypeName = type == typeof(string) ? null : _TypeName(type), Text = text };
        }

        private static string _TypeName(Type type)
        {
            // Types from the core library are named by full name alone; others add the simple
            // assembly name with no version. A type Foo.Bar in assembly Foo becomes "Foo.Bar,
            // Foo", and Type.GetType can resolve both forms.
            return type.Assembly == typeof(string).Assembly ? type.FullName : type.FullName + ", " + type.Assembly.GetName().Name;
        }

        #endregion

        #region Byte form

        /// <summary>
        /// The byte form of the whole tree (stored by the ContainerFile of a project).
        /// </summary>
        public byte[] ToBytes()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryWriter writer = new BinaryWriter(ms, System.Text.Encoding.UTF8);
                writer.Write(BytesFormatVersion);
                // Writes from the root even when called on a child, so the output is always the
                // whole tree.
                _root._Write(writer);
                // Moves buffered data into the memory stream before ToArray reads it.
                writer.Flush();
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Reads a tree written by <see cref="ToBytes"/>; its root is ready for <see cref="Load{T}"/>.
        /// </summary>
        public static SerializationContext FromBytes(byte[] data)
        {
            // Stays in Root mode until Load switches the tree to Load mode.
            SerializationContext root = new SerializationContext(null, "root", SerializationContextMode.Root);
            try
            {
                BinaryReader reader = new BinaryReader(new MemoryStream(data), System.Text.Encoding.UTF8);
                if (reader.ReadInt32() != BytesFormatVersion)
                {
                    throw new SerializationContextException("Unknown serialization format version.", root);
                }
                root._Read(reader);
            }
            catch (EndOfStreamException ex)
            {
                throw new SerializationContextException("Serialized data is truncated.", ex, root, null);
            }
            catch (IOException ex)
            {
                throw new SerializationContextException("Serialized data is invalid.", ex, root, null);
            }
            return root;
        }

        /// <summary>
        /// Each tag is stored as one byte, 0 to 5 in this order, so reordering or inserting members
        /// changes the byte format.
        /// </summary>
        private enum Tag : byte { Null, Scalar, Context, List, Dictionary, Reference }

        /// <summary>
        /// Layout: class type, object id as Int32, entry count, then each name followed by its
        /// tagged item, in the order of _keys.
        /// </summary>
        private void _Write(BinaryWriter w)
        {
            _WriteString(w, _classType);
            w.Write(_objectId);
            w.Write(_keys.Count);
            foreach (string key in _keys)
            {
                // Names are written as length-prefixed UTF-8.
                w.Write(key);
                _WriteItem(w, _entries[key]);
            }
        }

        private static void _WriteItem(BinaryWriter w, object item)
        {
            if (item == null)
            {
                w.Write((byte)Tag.Null);
            }
            else if (item is Scalar)
            {
                w.Write((byte)Tag.Scalar);
                _WriteString(w, ((Scalar)item).TypeName);
                _WriteString(w, ((Scalar)item).Text);
            }
            else if (item is SerializationContext)
            {
                w.Write((byte)Tag.Context);
                ((SerializationContext)item)._Write(w);
            }
            else if (item is ItemList)
            {
                w.Write((byte)Tag.List);
                w.Write(((ItemList)item).Items.Count);
                foreach (object o in ((ItemList)item).Items) _WriteItem(w, o);
            }
            else if (item is ItemDictionary)
            {
                w.Write((byte)Tag.Dictionary);
                w.Write(((ItemDictionary)item).Items.Count);
                foreach (KeyValuePair<string, object> kvp in ((ItemDictionary)item).Items)
                {
                    w.Write(kvp.Key);
                    _WriteItem(w, kvp.Value);
                }
            }
            else
            {
                // Anything else is taken to be a Reference.
                w.Write((byte)Tag.Reference);
                w.Write(((Reference)item).ObjectId);
            }
        }

        /// <summary>
        /// Reads in exactly the order _Write wrote. Entries go through _AddEntry, so names repeated
        /// in the data throw.
        /// </summary>
        private void _Read(BinaryReader r)
        {
            _classType = _ReadString(r);
            _objectId = r.ReadInt32();
            int count = r.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                string key = r.ReadString();
                _AddEntry(key, _ReadItem(r, key));
            }
        }

        private object _ReadItem(BinaryReader r, string path)
        {
            Tag tag = (Tag)r.ReadByte();
            switch (tag)
            {
                case Tag.Null:
                    return null;
                case Tag.Scalar:
                    return new Scalar { TypeName = _ReadString(r), Text = _ReadString(r) };
                case Tag.Context:
                    // Children share the root and take this context's mode, which is Root for
                    // trees built by FromBytes.
                    SerializationContext child = new SerializationContext(_root, _path + "/" + path, _mode);
                    child._Read(r);
                    return child;
                case Tag.List:
                    ItemList list = new ItemList();
                    int n = r.ReadInt32();
                    for (int i = 0; i < n; i++) list.Items.Add(_ReadItem(r, path + "[" + i + "]"));
                    return list;
                case Tag.Dictionary:
                    ItemDictionary dict = new ItemDictionary();
                    int m = r.ReadInt32();
                    for (int i = 0; i < m; i++)
                    {
                        string key = r.ReadString();
                        dict.Items.Add(new KeyValuePair<string, object>(key, _ReadItem(r, path + "[" + key + "]")));
                    }
                    return dict;
                case Tag.Reference:
                    return new Reference { ObjectId = r.ReadInt32() };
                default:
                    // A tag byte outside the known values means the data does not follow this
                    // layout.
                    throw new SerializationContextException("Serialized data is invalid.", this, path);
            }
        }

        private static void _WriteString(BinaryWriter w, string s)
        {
            // A leading flag keeps null apart from any written string, so null round-trips as
            // null.
            w.Write(s != null);
            if (s != null) w.Write(s);
        }

        private static string _ReadString(BinaryReader r)
        {
            return r.ReadBoolean() ? r.ReadString() : null;
        }

        #endregion

        #region Reporting

        public void ReportAbnormality(ReportReason reason, string message)
        {
            // Exception maps to Error.
            MessageType type = reason == ReportReason.Info ? MessageType.Info : reason == ReportReason.Warning ? MessageType.Warning : MessageType.Error;
            // Goes to the root's manager from any context, with the reason's name as the message
            // name, and then to the static report as well.
            _root._messagesManager.Add(new SerializationContextMessage(type, reason.ToString(), message));
            ReportAbnormalityStaticly(reason, message);
        }

        /// <summary>
        /// Needs no context: the message gets a class-name prefix and goes to Log at the matching
        /// level, with Exception at error level.
        /// </summary>
        public static void ReportAbnormalityStaticly(ReportReason reason, string message)
        {
            switch (reason)
            {
                case ReportReason.Info:
                    Log.Info("SerializationContext: " + message);
                    break;
                case ReportReason.Warning:
                    Log.Warning("SerializationContext: " + message);
                    break;
                default:
                    Log.Error("SerializationContext: " + message);
                    break;
            }
        }

        #endregion
    }
}
