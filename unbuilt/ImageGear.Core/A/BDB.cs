/*
 * Creates GCB objects and keeps each one in a shared list so they can later be acted on as a
 * group, pruned, or waited on. Every method locks the list first and then each client inside it,
 * and new code should keep that list-then-client lock order. B prunes the list before adding a
 * client, D empties it, and E polls it until no client reports C.
 */
using System.Collections.Generic;
using System.Threading;

namespace A
{
    internal class BDB : RBB
    {
        private List<GCB> clients;
        public BDB()
        {
            clients = new List<GCB>();
        }
        /// <summary>
        /// Pruning on every call keeps the list from growing with each request the factory serves.
        /// </summary>
        public GCB B()
        {
            GCB result;
            lock (clients)
            {
                RemoveFinishedClients();
                result = new GCB();
                clients.Add(result);
            }
            return result;
        }
        private void RemoveFinishedClients()
        {
            // Walks from the end so that RemoveAt does not shift entries that have not been
            // visited yet.
            for (int i = clients.Count - 1; i >= 0; i--)
            {
                GCB client = clients[i];
                if (client != null)
                {
                    lock (client)
                    {
                        // A client whose C is false is passed to F and dropped, and null entries
                        // are dropped as well.
                        if (client.C == false)
                        {
                            client.F();
                            clients.RemoveAt(i);
                        }
                    }
                }
                else
                {
                    clients.RemoveAt(i);
                }
            }
        }
        public void C()
        {
            lock (clients)
            {
                foreach (GCB client in clients)
                {
                    if (client != null)
                    {
                        lock (client)
                        {
                            client.D();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Unlike C, this also calls F on each client and then clears the list, so the next B
        /// starts from an empty list.
        /// </summary>
        public void D()
        {
            lock (clients)
            {
                foreach (GCB client in clients)
                {
                    if (client != null)
                    {
                        lock (client)
                        {
                            client.D();
                            client.F();
                        }
                    }
                }
                clients.Clear();
            }
        }
        /// <summary>
        /// Holds the list lock for the whole wait, so B, C and D on other threads block until it
        /// returns. It checks every 10 ms and returns true once no client has C set, which includes
        /// an empty list. It returns false when timeout milliseconds pass; a timeout of 0 or less
        /// returns false at once without checking.
        /// </summary>
        public bool E(int timeout)
        {
            lock (clients)
            {
                System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
                while (watch.ElapsedMilliseconds < timeout)
                {
                    // Despite its name, this becomes true when any client still has C set, and
                    // that case keeps the loop waiting.
                    bool allClean = false;
                    foreach (GCB client in clients)
                    {
                        if (client.C)
                        {
                            allClean = true;
                            break;
                        }
                    }
                    if (allClean)
                    {
                        Thread.Sleep(10);
                    }
                    else
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
