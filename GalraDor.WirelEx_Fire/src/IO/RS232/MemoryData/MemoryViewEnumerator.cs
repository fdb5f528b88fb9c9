/*
 * Base enumerator that stores the owning view and a CurrentAddress, which starts at
 * ITERATOR_RESET_ADDRESS and returns there on Reset. On its own it yields nothing. Subclasses
 * override MoveNext and Current and share this field. Reset is not virtual, so it restarts every
 * subclass the same way.
 */
using System.Collections;
using System.Collections.Generic;
using GalraDor.Sagittarius.RS232API;

namespace GalraDor.WirelEx_Fire.IO.RS232.MemoryData
{
	internal class MemoryViewEnumerator : IEnumerator<DataBlock>
	{
		#region Attributes

		protected MemoryView owner;
		protected ushort CurrentAddress;

		#endregion

		#region Constructors

		internal MemoryViewEnumerator(MemoryView o)
		{
			owner = o;
			CurrentAddress = MemoryView.ITERATOR_RESET_ADDRESS;
		}

		#endregion

		#region Methods

		public virtual bool MoveNext()
		{
			return false;
		}

		public virtual DataBlock Current
		{
			get
			{
				return new DataBlock();
			}
		}

		public void Reset()
		{
			CurrentAddress = MemoryView.ITERATOR_RESET_ADDRESS;
		}

		object IEnumerator.Current
		{
			get
			{
				return Current;
			}
		}

		public void Dispose()
		{
		}

		#endregion
	}
}
