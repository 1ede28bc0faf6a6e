/*
 * Concrete collection of EventHandlerDisplay components that adds nothing of its own, so table,
 * key and ID columns, defaults and property access come from its base.
 */
using System.Xml.Serialization;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Core
{
    /// <summary>
    /// <see cref="EventHandlerDisplayCollection"/>.
    ///
    /// One or more EventHandlerDisplay objects
    /// </summary>
    public class EventHandlerDisplayCollection : EventHandlerDisplayCollectionBase, IEventHandlerDisplayCollection
    {
        public EventHandlerDisplayCollection()
        {
        }
    }
}
