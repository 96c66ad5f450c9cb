/*
 * Caches Act field descriptors for person records, keyed by the lowercased field name.
 * AddFieldDescriptor fetches a descriptor through ActHelper.GetFD only the first time a name is
 * seen. GetFieldDescriptor reads from the same dictionary, so names must be added before they can
 * be looked up.
 */
using System;
using System.Collections.Generic;

using Keystroke.Utilities;

using Act.Framework;
using Act.Framework.MutableEntities;
using OptinManager.Shared;

namespace OptinManager.ActPlugin
{
	public class FieldDescriptorCollection
	{
		#region Private members
		private ActFramework _actFramework;
		private ActHelper _actHelper;

		private Dictionary<string, MutableEntityFieldDescriptor> _fieldDescriptors;
		#endregion
		#region Public members
		public Dictionary<string, MutableEntityFieldDescriptor> FieldDescriptors { get => _fieldDescriptors; private set => _fieldDescriptors = value; }
		#endregion

		#region Constructors
		public FieldDescriptorCollection(ActFramework actFramework)
		{
			this._actFramework = actFramework;
			_actHelper = new ActHelper(this._actFramework);

			this.FieldDescriptors = new Dictionary<string, MutableEntityFieldDescriptor>();
		}
		#endregion
		#region Public methods
		public void AddFieldDescriptor(string fieldDescriptorName)
		{
			// Lowercasing the key makes "Email" and "EMAIL" share one entry, so a repeated add
			// with any casing skips the GetFD call.
			if (!FieldDescriptors.ContainsKey(fieldDescriptorName.ToLower()))
			{
				// The record type is always Person, so descriptors for other entity types cannot
				// be cached here.
				MutableEntityFieldDescriptor fieldDescriptor = _actHelper.GetFD(fieldDescriptorName, RecordType.Person);
				FieldDescriptors.Add(fieldDescriptorName.ToLower(), fieldDescriptor);
			}
		}
		public MutableEntityFieldDescriptor GetFieldDescriptor(string fieldDescriptorName)
		{
			// A name that was never added gives null rather than an exception, so callers must
			// check the result.
			if (FieldDescriptors.ContainsKey(fieldDescriptorName.ToLower()))
				return FieldDescriptors[fieldDescriptorName.ToLower()];
			else
				return null;
		}
		#endregion
	}
}
