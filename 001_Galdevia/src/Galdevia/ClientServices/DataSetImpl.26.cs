using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Galdevia.ClientServices {
  /// <summary>
  /// Represents a collection of a specific type that can be accessed by index. This class provides the 
  /// base IList functionality for the collection. 
  /// </summary>
  /// <typeparam name="T">The type of elements in the collection</typeparam>
  internal partial class DataSetImpl<T> : IList<T> {
    // -------------------------------------------------------------------------
    //   HELPER CLASSES
    // -------------------------------------------------------------------------
    /// <summary>The IEnumerator <typeparamref name="T"/> implementation.</summary>
    private sealed partial class enumerator : IEnumerator<T> {
      /// <summary>The currently selected index.</summary>
      private int currentIndex;
      /// <summary>The parent DataSetImpl.</summary>
      private DataSetImpl<T> coreList;

      /// <summary>Gets the current item in the collection.</summary>
      /// <returns>The current item.</returns>
      public T Current {
        get {
          return coreList.m_pDataSetList[currentIndex];
        }
      }

      /// <summary>Gets the current item in the collection.</summary>
      /// <returns>The current item.</returns>
      public Object Current2 {
        get {
          return coreList.m_pDataSetList[currentIndex];
        }
      }

      Object IEnumerator.Current {
        get {
          return Current2;
        }
      }

      /// <summary>
      /// Creates an IEnumerator from the collection.
      /// </summary>
      /// <param name="lclList">
      /// The collection for iteration.
      /// </param>
      public enumerator(DataSetImpl<T> lclList) {
        coreList = lclList;
        // Starts before the first element, so the first MoveNext lands on index 0.
        currentIndex = -1;
      }

      /// <summary>
      /// Advances the enumerator to the next element of the collection.
      /// </summary>
      /// <returns>
      /// true if the  enumerator was successfully advanced to the next element; 
      /// false if the enumerator has passed the end of the collection.
      /// </returns>
      public Boolean MoveNext() {
        // The list is locked so that Count and the advance are read as one step. Count is re-read
        // on every call, so items added during enumeration are still reached.
        lock (coreList.m_pDataSetList) {
          Int32 lastIndex = coreList.m_pDataSetList.Count - 1;

          // With 3 items, lastIndex is 2: the index moves 0, 1, 2, and the fourth call returns
          // false. On an empty list, lastIndex is -1, so the first call already returns false.
          if (currentIndex < lastIndex) {
            currentIndex++;
            return true;
          } else {
            return false;
          }
        }
      }

      /// <summary>
      /// Sets the enumerator to its initial position, which is before the first 
      /// element in the collection. This operation is invalid in this context.
      /// </summary>
      public void Reset() {
        // Forward-only. To go over the items again, get a new enumerator.
        throw new NotSupportedException("Invalid operation for data set.");
      }

      protected void Dispose(Boolean disposing) {
      }

      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
    }
  }

}
