/*
 * Walks a DataSetImpl by index over its m_pDataSetList, starting before the first element and
 * advancing under a lock on that list; Current reads without locking, and the enumerator cannot be
 * reset.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.Collections;
using System.Collections.Generic;



namespace Galdevia.ClientServices
{
  internal partial class DataSetImpl<T> : System.Collections.Generic.IList<T>
  {
    private sealed partial class enumerator : IEnumerator<T>
    {
      private DataSetImpl<T> coreList;
      private int currentIndex;

      public T Current
      {
        get
        {
          return this.coreList.m_pDataSetList[this.currentIndex];
        }
      }

      object System.Collections.IEnumerator.Current
      {
        get
        {
          return this.coreList.m_pDataSetList[this.currentIndex];
        }
      }

      public enumerator(DataSetImpl<T> lclList)
      {
        this.coreList = lclList;
        this.currentIndex = -1;
      }

      public bool MoveNext()
      {
        lock (this.coreList.m_pDataSetList)
        {
          // Advances only while another element remains: with Count 3, calls move the index from
          // -1 to 0, 1 and 2, then return false with the index left at 2.
          if ((this.currentIndex < (this.coreList.m_pDataSetList.Count - 1)))
          {
            this.currentIndex = this.currentIndex + 1;
            return true;
          }
          return false;
        }
      }
      public void Reset()
      {
        // Iterating again needs a new enumerator.
        throw new System.NotSupportedException("Invalid operation for data set.");
      }
      protected void Dispose(bool disposing)
      {
      }
      public void Dispose()
      {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
      }
    }
  }
}
