/*
 * Keeps one natively allocated implementation object behind a managed wrapper, reached through a
 * lazily created shared instance, and turns item additions and removals into .NET events. Init
 * allocates and constructs the implementation with this wrapper as an argument, stores it in
 * m_impl, then initializes it. Uninit and RemoveAllItemsFromMonitoring forward to it only while
 * m_impl is non-null, and Dispose deinitializes and frees it. The internal Trigger methods map a
 * raw type code to ItemType and raise OnItemAdded or OnItemRemoved.
 */
namespace MapiHelper
{
using System;
using System.Collections.Generic;

    public partial class MapiHelper : IDisposable
    {
        public event ItemAddedHandler OnItemAdded;
        public event ItemRemovedHandler OnItemRemoved;
        unsafe public MapiHelper()
        {
            m_impl = null;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the explicit Dispose path releases the implementation, so a false argument
            // frees nothing.
            if (disposing)
            {
                DisposeImpl();
            }
        }

        unsafe void DisposeImpl()
        {
            MapiHelperImpl* pImpl = m_impl;
            // Null after a failed Init or an earlier dispose; resetting m_impl afterwards makes a
            // second dispose do nothing.
            if (pImpl != null)
            {
                DeInitialize(m_impl);
                delete(pImpl);
                m_impl = null;
            }
        }

        unsafe public void Init()
        {
            // Raw allocation sized for the struct; construction happens separately below.
            MapiHelperImpl* pImpl = (MapiHelperImpl*)@new((ulong)sizeof(MapiHelperImpl));
            MapiHelperImpl* impl = null;
            bool constructed = false;
            try
            {
                if (pImpl != null)
                {
                    // If allocation returned null, impl stays null and m_impl becomes null.
                    impl = new_MAPIHEIPER_IMPL(pImpl, this);
                }
                constructed = true;
            }
            finally
            {
                // Reached only when construction threw, so the raw block is freed instead of
                // leaking.
                if (!constructed)
                {
                    delete(pImpl);
                }
            }
            m_impl = impl;
            Initialize(m_impl);
        }

        unsafe public void Uninit()
        {
            // Uninit leaves m_impl allocated; memory is released only by DisposeImpl.
            MapiHelperImpl* pImpl = m_impl;
            if (pImpl != null)
            {
                UnIntialize(m_impl);
            }
        }

        unsafe public void RemoveAllItemsFromMonitoring()
        {
            MapiHelperImpl* pImpl = m_impl;
            if (pImpl != null)
            {
                RemoveAllItemsFromWatching(m_impl);
            }
        }

        protected void raise_OnItemAdded(object sender, ItemNotificationArg arg)
        {
            // Copying the delegate first means a handler removed after the null check still cannot
            // cause a null call.
            ItemAddedHandler handler = this.OnItemAdded;
            if (handler != null)
            {
                handler(sender, arg);

            }
        }
        protected void raise_OnItemRemoved(object sender, ItemNotificationArg arg)
        {
            ItemRemovedHandler handler = this.OnItemRemoved;
            if (handler != null)
            {
                handler(sender, arg);

            }
        }

        /// <summary>
        /// Lazy creation with no locking; a new instance has a null m_impl until Init is called.
        /// </summary>
        public static MapiHelper GetInstance()
        {
            if (m_theOne == null)
            {
                m_theOne = new MapiHelper();
            }

            return m_theOne;
        }


        unsafe internal void TriggerItemAddedEvent(string itemKey, uint* mapiItemType, string parentKey)
        {
            ItemType eventItemType = default(ItemType);
            // Codes other than 3 and 5 leave the default ItemType, so for example code 7 still
            // raises an event.
            switch (*mapiItemType)
            {
                case 3u:
                    eventItemType = ItemType.Folder;
                    break;
                case 5u:
                    eventItemType = ItemType.Call;
                    break;
            }
            ItemNotificationArg arg = new ItemNotificationArg(itemKey, eventItemType, ItemNotificationType.Add, parentKey);
            ItemAddedHandler handler = this.OnItemAdded;
            if (handler != null)
            {
                handler(this, arg);
            }
        }

        unsafe internal void TriggerItemRemovedEvent(string itemKey, uint* mapiItemType)
        {
            ItemType eventItemType = default(ItemType);
            switch (*mapiItemType)
            {
                case 3u:
                    eventItemType = ItemType.Folder;
                    break;
                case 5u:
                    eventItemType = ItemType.Call;
                    break;
            }
            // Removal events always carry an empty parent key.
            ItemNotificationArg arg = new ItemNotificationArg(itemKey, eventItemType, ItemNotificationType.Remove, "");
            ItemRemovedHandler handler = this.OnItemRemoved;
            if (handler != null)
            {
                handler(this, arg);
            }
        }

        /// <summary>
        /// Unlike the Trigger methods, unknown codes return false and leave *itemType unwritten.
        /// </summary>
        unsafe bool ToItemType(uint* mapiItemType, ItemType* itemType)
        {
            switch (*mapiItemType)
            {
                case 3u:
                    {
                        *itemType = ItemType.Folder;
                        break;
                    }
                case 5u:
                    {
                        *itemType = ItemType.Call;
                        break;
                    }
                default:
                    return false;

            }
            return true;
        }

        unsafe MapiHelperImpl* m_impl;
        static MapiHelper m_theOne = null;

        public void Dispose()
        {
            this.Dispose(true);
            // The managed side holds only the pointer, so no finalizer pass is needed once
            // disposed.
            System.GC.SuppressFinalize(this);
        }
    }
}
