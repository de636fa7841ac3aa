using System;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    #region user doc

    /* \if Galdevia_CS_Doc_In_PUML
      class DataSetImpl<T> {
        .. <b>interface</b> ..
        <b>IList<T></b>
        ..
        <b>class</b>
        ~enumerator
        ==
        <b>+ enumerator(lclList: DataSetImpl<T>)</b>: void
        <b>+ get_Current()</b>: T
        <b>+ get_Current2()</b>: object
        <b>+ MoveNext()</b>: bool
        <b>+ Reset()</b>: void
        <b># Dispose(disposing: bool)</b>: void
        <b>+ Dispose()</b>: void
      }
     * \else
     * \endif
     */

    #endregion

    #region user doc

    /* \if Galdevia_CS_Doc_In_PUML
     class IList<T> << (I,Orchid) interface >>
     * \else
     * \endif
     */

    #endregion

    #region user doc

    /* \if Galdevia_CS_Doc_In_PUML
     class enumerator {
       --
       ' Constructors
       --
       + enumerator(lclList: DataSetImpl<T>)
       --
       -- Inherited members --
       .. <b>IEnumerator<T></b> ..
       + Current { <i>get</i> }: T
       .. <b>IEnumerator</b> ..
       + Current { <i>get</i> }: object
       .. <b>IDisposable</b> ..
       + Dispose()
       -- members --
     }
     * \else
     * \endif
     */

    #endregion

    internal partial class DataSetImpl<T> : IList<T>
    {
        private sealed partial class enumerator : IEnumerator<T>
        {
            #region Public Methods

            #region user doc

            /* \if GALDEVIA_CS_Doc_In_PUML

             enumerator : +enumerator(lclList: DataSetImpl<T>)
            * \else
            * \endif
            */

            #endregion

            public enumerator(DataSetImpl<T> lclList)
            {
                coreList = lclList;
                // -1 marks the position before the first row; a successful MoveNext must come
                // before Current names a row.
                currentIndex = -1;
            }

            #endregion

            #region Properties.

            #region user doc

            /* \if GALDEVIA_CS_Doc_In_PUML

             enumerator : +Current { get }: T
             * \else
             * \endif
             */

            #endregion

            public T Current
            {
                // Reads at the index set by the last successful MoveNext, without taking the lock.
                get { return coreList.m_pDataSetList[currentIndex]; }
            }


            #region user doc

            /* \if GALDEVIA_CS_Doc_In_PUML

             enumerator : +Current2 { get }: object
             * \else
             * \endif
             */

            #endregion

            public object Current2
            {
                get { return coreList.m_pDataSetList[currentIndex]; }
            }

            object System.Collections.IEnumerator.Current
            {
                get { return Current2; }
            }

            #endregion

            #region user doc

            /* \if Galdevia_CS_Doc_In_PUML
             enumerator : +MoveNext(): bool
             * \else
             * \endif
             */

            #endregion

            public bool MoveNext()
            {
                // The list itself serves as the lock, so this step waits while other code holds
                // that same lock, and the bounds check and the increment happen as one step.
                System.Threading.Monitor.Enter(coreList.m_pDataSetList);
                try
                {
                    // Advances only while a next row exists: with 3 rows the index goes -1, 0, 1,
                    // 2, and the fourth call returns false with the index left at 2. An empty list
                    // returns false on the first call.
                    if (currentIndex < coreList.m_pDataSetList.Count - 1)
                    {
                        currentIndex++;
                        return (true);
                    }
                }
                finally
                {
                    // Released in finally, so the lock is freed even if reading Count throws.
                    System.Threading.Monitor.Exit(coreList.m_pDataSetList);
                }
                // The index is left unchanged here, so further calls keep returning false.
                return (false);
            }

            #region user doc

            /* \if Galdevia_CS_Doc_In_PUML
             enumerator : +Reset(): void
             * \else
             * \endif
             */

            #endregion

            public void Reset()
            {
                // Always throws, so restarting the walk means creating a new enumerator.
                throw (new NotSupportedException("Invalid operation for data set."));
            }

            #region user doc

            /* \if Galdevia_CS_Doc_In_PUML
             enumerator : #Dispose(disposing: bool): void
             * \else
             * \endif
             */

            #endregion

            protected void Dispose(bool disposing)
            {
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
    }
}
