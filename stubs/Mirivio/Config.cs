// Stand-in for the Mirivio ERP host's configuration tree (Mirivio.Config): nodes and their
// attributes live in the login's in-memory database.
using System;
using System.Collections.Generic;
using Mirivio.Business;

namespace Mirivio.Config
{
    public class CfgManager
    {
        readonly Session session;

        public CfgManager(Session session) { this.session = session; }

        public CfgNode Root => new CfgNode(session, session.Login.Database.ConfigRoot);

        public void UpdateDB() { }
    }

    public class CfgNode
    {
        internal class Data
        {
            public readonly Dictionary<string, Data> Nodes = new Dictionary<string, Data>();
            public readonly Dictionary<string, object> Attributes = new Dictionary<string, object>();
        }

        readonly Data data;

        internal CfgNode(Session session, Data data)
        {
            Session = session;
            this.data = data;
        }

        public Session Session { get; }

        public CfgNode FindSubNode(string name, bool create)
        {
            lock (data)
            {
                if (!data.Nodes.TryGetValue(name, out var node))
                {
                    if (!create)
                        return null;
                    data.Nodes[name] = node = new Data();
                }
                return new CfgNode(Session, node);
            }
        }

        internal object GetAttribute(string name, object defaultValue)
        {
            lock (data) return data.Attributes.TryGetValue(name, out var value) ? value : defaultValue;
        }

        internal void SetAttribute(string name, object value)
        {
            lock (data) data.Attributes[name] = value;
        }
    }

    public class CfgNodeProxy
    {
        public CfgNodeProxy(CfgNode node) { Node = node; }

        public CfgNode Node { get; }
        public Session Session => Node.Session;

        protected object GetAttribute(string name, Type type, object defaultValue) =>
            Convert.ChangeType(Node.GetAttribute(name, defaultValue), type);

        protected void SetAttribute(string name, object value) => Node.SetAttribute(name, value);
    }
}
