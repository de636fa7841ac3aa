/*
 * Walks a DataSetImpl's m_pDataSetList forward one index at a time. MoveNext advances a cursor
 * under a lock on that list, and Current reads the element at the cursor without locking. Reset is
 * refused and Dispose releases nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows.Threading;

namespace Galdevia.ClientServices
{
    internal partial class DataSetImpl<T> : IList<T>
    {
        // Nested Types

        private sealed partial class enumerator : IEnumerator<T>
        {
            // Properties

            public T Current
            {
                get
                {
                    // No lock is taken here, so this returns whatever element sits at the index
                    // when it is read.
                    T dsImplCls = coreList.m_pDataSetList[currentIndex];
                    GC.KeepAlive((object) this);
                    return dsImplCls;
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    object obj2 = coreList.m_pDataSetList[currentIndex];
                    GC.KeepAlive((object) this);
                    return obj2;
                }
            }

            // Constructor

            public enumerator(DataSetImpl<T> lclList)
            {
                coreList = lclList;
                // Starting at -1 puts the cursor before the first element, so the first MoveNext
                // lands on index 0.
                currentIndex = -1;
            }

            // Methods

            [return: MarshalAs(UnmanagedType.U1)]
            public bool MoveNext()
            {
                // Locking the list object makes the count check and the advance one step against
                // other code that locks the same list.
                Monitor.Enter(coreList.m_pDataSetList);
                try
                {
                    int count = coreList.m_pDataSetList.Count;
                    int num = currentIndex;
                    // With a count of 3 the cursor moves to 0, 1, then 2. At 2, 2 >= 2 returns
                    // false and the index stays put, so later calls also return false. With a
                    // count of 0 the first call returns false.
                    if (num >= (count - 1))
                    {
                        GC.KeepAlive((object) this);
                        return false;
                    }
                    else
                    {
                        currentIndex = num + 1;
                        GC.KeepAlive((object) this);
                        return true;
                    }
                }
                finally
                {
                    Monitor.Exit(coreList.m_pDataSetList);
                }
            }

            public void Reset()
            {
                // To iterate again, a new enumerator is needed.
                throw new NotSupportedException("Invalid operation for data set.");
            }

            protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
            }

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
                GC.KeepAlive(this);
            }
        }
    }
}
