// Stand-in for the Google2u sheet-import plug-in: the base of an imported table and the interfaces
// of a table and a row. The host's "milestones" command plays the import.
using System.Collections.Generic;
using UnityEngine;

namespace Google2u {

	public abstract class Google2uComponentBase : MonoBehaviour {
		public abstract void AddRowGeneric (List<string> input);
		public abstract void Clear ();
	}

	public interface IGoogle2uDB {
	}

	public interface IGoogle2uRow {
	}
}
