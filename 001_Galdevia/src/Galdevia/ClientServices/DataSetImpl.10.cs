/*
 * Walks a DataSetImpl's backing list by index for foreach-style iteration, advancing under a lock
 * on that list. Reset is unsupported, so iterating again needs a new enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace Galdevia.ClientServices
{
  internal partial class DataSetImpl<T> : IList<T>
  {
    private sealed partial class enumerator : IEnumerator<T>
    {
      public enumerator (DataSetImpl<T> lclList)
      {
        coreList = lclList;
        // Starting at -1 puts the cursor before the first item, so the first MoveNext lands on
        // index 0.
        currentIndex = -1;
      }

      public T Current
      {
        get
        {
          return coreList.m_pDataSetList[currentIndex];
        }
      }

      object IEnumerator.Current
      {
        get
        {
          return (object) coreList.m_pDataSetList[currentIndex];
        }
      }

      public bool MoveNext ()
      {
        Monitor.Enter (coreList.m_pDataSetList);
        try
        {
          // Count is re-read on each call, so items added during iteration are still visited; with
          // 3 items MoveNext succeeds three times, then returns false at index 2.
          if (currentIndex < coreList.m_pDataSetList.Count - 1)
          {
            currentIndex++;
            return true;
          }
          return false;
        }
        finally
        {
          Monitor.Exit (coreList.m_pDataSetList);
        }
      }

      public void Reset ()
      {
        throw new NotSupportedException ("Invalid operation for data set.");
      }

      private void Cleanup ()
      {
      }

      protected void Dispose (bool disposing)
      {
      }

      public void Dispose ()
      {
        Dispose (true);
        GC.SuppressFinalize (this);
      }
    }
  }
}
