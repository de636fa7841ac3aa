/*
 * Walks a data set's backing list forward only. MoveNext advances an index while holding a lock on
 * that list, Current reads the element at that index, and Reset always throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Implementation of List interface for data sets.
    /// </summary>
    /// <typeparam name="T">Type of the List interface</typeparam>
    partial class DataSetImpl<T> : IList<T>
    {
        #region public functions

        private sealed partial class enumerator : IEnumerator<T>
        {
           public T Current
           {
              get
              {
                 // Reads without the lock, using the index from the last MoveNext; before the
                 // first MoveNext that index is still -1.
                 T result = coreList.m_pDataSetList[currentIndex];
                 GC.KeepAlive(this);
                 return result;
              }
           }

           object IEnumerator.Current
           {
              get
              {
                 object result = coreList.m_pDataSetList[currentIndex];
                 GC.KeepAlive(this);
                 return result;
              }
           }

           public enumerator(DataSetImpl<T> lclList)
           {
              coreList = lclList;
              // Starts one before the first element, so the first MoveNext moves to index 0.
              currentIndex = -1;
           }

           public bool MoveNext()
           {
              Monitor.Enter(coreList.m_pDataSetList);
              bool result;
              try
              {
                 int num;
                 // This is the last valid index. With 3 items it is 2, so MoveNext returns true
                 // for indices 0, 1 and 2, then false. With an empty list it is -1, so the first
                 // call returns false.
                 int num2 = coreList.m_pDataSetList.Count-1;
                 num = currentIndex;
                 if (num < num2)
                 {
                    currentIndex = num + 1;
                    GC.KeepAlive(this);
                    result = true;
                 }
                 else
                 {
                    GC.KeepAlive(this);
                    result = false;
                 }
              }
              finally
              {
                 // Releasing in finally keeps an exception from leaving the list locked.
                 Monitor.Exit(coreList.m_pDataSetList);
              }
              return result;
           }

           public void Reset()
           {
              // Restarting is not possible, so another pass needs a new enumerator.
              throw new NotSupportedException("Invalid operation for data set.");
           }

           private void ReleaseManaged()
           {
           }

           protected void Dispose(bool disposing)
           {
           }

           public void Dispose()
           {
              Dispose(true);
              GC.SuppressFinalize(this);
              GC.KeepAlive(this);
           }
        }

        #endregion public functions
    }
}
