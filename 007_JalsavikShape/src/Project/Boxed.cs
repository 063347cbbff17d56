using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// A named value of an entity. A change raises HasChanged of the box and of its entity.
	/// </summary>
	internal class Boxed<T> : IElement
	{
		public delegate void HasChangedHandler(Boxed<T> sender);
		public event HasChangedHandler HasChanged;

		protected string _name;
		protected T _value;
		protected EntityBase _parent;
		private ValidateHandler _validate;
		private object[] _validateArgs;

		public Boxed(string name, T value, EntityBase parent)
			: this(name, value, parent, null)
		{
		}

		public Boxed(string name, T value, EntityBase parent, ValidateHandler validate, params object[] validateArgs)
		{
			_name = name;
			_value = value;
			_parent = parent;
			_validate = validate;
			_validateArgs = validateArgs ?? new object[0];
		}

		public virtual T Value
		{
			get { return _value; }
		}

		/// <summary>The value held by this box itself (without inheritance), for undo.</summary>
		internal T StoredValue
		{
			get { return _value; }
		}

		public EntityBase ParentEntity
		{
			get { return _parent; }
		}

		/// <summary>Sets the value directly, without a command (no undo).</summary>
		public virtual void SetValue(T value)
		{
			_value = value;
			_OnHasChanged();
		}

		/// <summary>Changes the value through an undoable command, if it differs.</summary>
		public void ChangeBoxed(string locName, T newValue, Context context)
		{
			ChangeBoxedHelper.ChangeBoxed<T>(locName, this, newValue, context);
		}

		/// <summary>HasChanged is raised on idle like the entity's (see EntityBase.Touch).</summary>
		protected void _OnHasChanged()
		{
			if (_parent != null)
			{
				_parent.RaiseOnIdle(new HasChangedHandler(_RaiseHasChanged), this);
				_parent.Touch();
			}
			else
			{
				_RaiseHasChanged(this);
			}
		}

		private void _RaiseHasChanged(Boxed<T> sender)
		{
			if (HasChanged != null)
			{
				HasChanged(sender);
			}
		}

		/// <summary>Reports the value to the manager if the validator rejects it.</summary>
		public virtual void ValidateData(ValidationManager validationManager)
		{
			if (_validate != null && !_validate(Value, _validateArgs))
			{
				validationManager.AddMessage(MessageType.Error, this, string.Format("Invalid value for {0}: \"{1}\"", _name, Value));
			}
		}

		#region IElement Members
		public string ElementName { get { return _name; } }
		public string ElementFullName { get { return _parent != null ? _parent.ElementFullName + "." + _name : _name; } }
		public IElement ElementParent { get { return _parent; } }
		public string ElementValue { get { object v = Value; return v != null ? v.ToString() : null; } }
		public void ElementSubElements(List<IElement> list) { }
		public void ElementReferences(List<IElement> referencesList) { }
		#endregion

		public override string ToString()
		{
			return _name + "=" + ElementValue;
		}
	}

	/// <summary>
	/// A box whose value, while it has none of its own (null), is the one of the same box of the
	/// parent entity (e.g. the feature list of a component inside a folder).
	/// </summary>
	internal class InheritableBoxed<T> : Boxed<T> where T : class
	{
		public delegate InheritableBoxed<T> GetParentBoxHandler();
		private GetParentBoxHandler _getParentBox;

		public InheritableBoxed(string name, T value, EntityBase parent, GetParentBoxHandler getParentBox)
			: base(name, value, parent)
		{
			_getParentBox = getParentBox;
		}

		/// <summary>The value of this box itself; null when it is inherited.</summary>
		public T OwnValue
		{
			get { return _value; }
		}

		public override T Value
		{
			get
			{
				if (_value != null)
				{
					return _value;
				}
				InheritableBoxed<T> parentBox = _getParentBox != null ? _getParentBox() : null;
				return parentBox != null ? parentBox.Value : null;
			}
		}
	}
}
