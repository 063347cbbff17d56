/*
 * Represents a named, path-like chain of contexts running from a root down through sub contexts,
 * each with its own key/value data. NewSubContext never alters the context it is called on. It
 * clones the whole chain up to the root and hangs the new child off the cloned copy, so every sub
 * context lives in an independent chain.
 */
#region Using directives

using System;
using System.Collections.Generic;

#endregion

namespace Jalsavik
{
  public class Context : ICloneable
  {
    private Context _rootContext;
    private Context _parentContext;
    private Context _subContext;
    private string _name;
    private Dictionary<string, object> _data;
    public Context RootContext
    {
      get { return _rootContext; }
    }

    public Context ParentContext
    {
      get { return _parentContext; }
    }

    public Context SubContext
    {
      get { return _subContext; }
    }

    public string Name
    {
      get { return _name; }
    }

    public Dictionary<string, object> Data
    {
      get { return _data; }
    }
    private Context(string name, Context parentContext)
    {
      // Root is set to this first and then replaced by the parent's root, so a parentless context,
      // including one converted from a string, is its own root.
      _rootContext = this;
      _parentContext = parentContext;
      _subContext = null;
      _name = name;
      _data = new Dictionary<string, object>();
      if (parentContext != null)
      {
        _rootContext = _parentContext.RootContext;
      }
    }

    public static Context CreateRootContext()
    {
      return new Context("root", null);
    }

    public static implicit operator Context(string name)
    {
      return new Context(name, null);
    }

    /// <summary>
    /// Clones upward only: parents are cloned recursively and relinked to the clone, while this
    /// context's own sub context is dropped. Data dictionaries are shallow copies, so their values
    /// are shared.
    /// </summary>
    public object Clone()
    {
      Context newContext;
      if (_parentContext != null)
      {
        newContext = new Context(_name, (Context)_parentContext.Clone());
        newContext._parentContext._subContext = newContext;
        newContext._data = new Dictionary<string, object>(_data);
      }
      else
      {
        newContext = new Context(_name, null);
        newContext._data = new Dictionary<string, object>(_data);
      }
      return newContext;
    }

    public Context NewSubContext(string name)
    {
      Context csc = (Context)this.Clone();
      csc._subContext = new Context(name, csc);
      return csc._subContext;
    }

    public override string ToString()
    {
      return Name;
    }

    public string FullPath
    {
      get
      {
        // Walks down through sub contexts. Example: a root holding two data items, above a sub
        // context "a" holding none, gives "root[2]/a".
        string dataMark = _data.Count > 0 ? "[" + _data.Count.ToString() + "]" : "";
        if (_subContext != null)
        {
          return Name + dataMark + "/" + _subContext.FullPath;
        }
        return Name + dataMark;
      }
    }
  }
}
