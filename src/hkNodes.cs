// The node model: nodes held in a file, and the reference lists through which nodes refer to each other.
using System;
using System.Collections.Generic;

namespace LanroRen
{
    public enum hkClassEnum
    {
        hkRefFile,
        hkCharacter,
        hkGamepadConfig,
        hkEvent,
        hkFloatVariable
    }

    public interface hkIRefFileItem
    {
        string Name { get; }
        hkClassEnum ClassType { get; }
    }

    // A reference list as hkObjectEllipsis edits it.
    public interface hkIRefBase
    {
        IEnumerable<hkIRefFileItem> GetRefs();
        hkIRefFileItem GetRef(int index);
        void SetRef(int index, hkBaseNode node);
    }

    public class hkList<T> : List<T>
    {
    }

    // The entry through which other nodes reference a node.
    public class hkRefEntryPoint
    {
        public readonly hkBaseNode Node;

        public hkRefEntryPoint(hkBaseNode node)
        {
            Node = node;
        }
    }

    public class hkRefMakerList<T> : hkIRefBase where T : hkBaseNode
    {
        private List<hkBaseNode> m_refs = new List<hkBaseNode>();

        public int RefCount
        {
            get { return m_refs.Count; }
        }

        // The referenced node, or null for an empty entry or an index out of range.
        public T QuickDeref(int index)
        {
            return (index >= 0 && index < m_refs.Count) ? m_refs[index] as T : null;
        }

        public T Deref(int index)
        {
            return QuickDeref(index);
        }

        public List<T> DerefAllToList()
        {
            return m_refs.ConvertAll(n => n as T);
        }

        public void AddRef(hkRefEntryPoint entry)
        {
            m_refs.Add(entry == null ? null : entry.Node);
        }

        public void ClearRefs()
        {
            m_refs.Clear();
        }

        public void RemoveRefAt(int index)
        {
            m_refs.RemoveAt(index);
        }

        public IEnumerable<hkIRefFileItem> GetRefs()
        {
            return m_refs.FindAll(n => n != null);
        }

        public hkIRefFileItem GetRef(int index)
        {
            return QuickDeref(index);
        }

        public void SetRef(int index, hkBaseNode node)
        {
            m_refs[index] = node;
        }
    }

    public abstract class hkBaseNode : hkIRefFileItem
    {
        public string Name { get; set; }
        public abstract hkClassEnum ClassType { get; }
        public hkRefEntryPoint RefEntryPoint { get; private set; }
        public hkRefMakerList<hkRefFile> ParentFile = new hkRefMakerList<hkRefFile>();

        protected hkBaseNode(string name)
        {
            Name = name;
            RefEntryPoint = new hkRefEntryPoint(this);
        }

        public hkRefEntryPoint ParentNodes
        {
            get { return RefEntryPoint; }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class hkRefFile : hkBaseNode
    {
        public readonly List<hkBaseNode> Nodes = new List<hkBaseNode>();

        public hkRefFile(string name) : base(name) { }

        public override hkClassEnum ClassType
        {
            get { return hkClassEnum.hkRefFile; }
        }

        public void Add(hkBaseNode node)
        {
            Nodes.Add(node);
            node.ParentFile.ClearRefs();
            node.ParentFile.AddRef(RefEntryPoint);
        }
    }

    public class hkEvent : hkBaseNode
    {
        public hkEvent(string name) : base(name) { }

        public override hkClassEnum ClassType
        {
            get { return hkClassEnum.hkEvent; }
        }
    }

    public class hkFloatVariable : hkBaseNode
    {
        public double Value;
        public float MinFloatValue;
        public float MaxFloatValue;

        public hkFloatVariable(string name, float min, float max) : base(name)
        {
            MinFloatValue = min;
            MaxFloatValue = max;
        }

        public override hkClassEnum ClassType
        {
            get { return hkClassEnum.hkFloatVariable; }
        }

        // Queues the value for the runtime; hkDataStore.FixGraphsAtEndOfUndoBlock hands it on.
        public void PushCurrentValue()
        {
            hkDataStore.m_pushed.Add(new KeyValuePair<hkFloatVariable, double>(this, Value));
        }
    }

    public class hkCharacter : hkBaseNode
    {
        public hkRefMakerList<hkGamepadConfig> Gamepad = new hkRefMakerList<hkGamepadConfig>();
        public bool UseGamepad;
        public bool UseSequence;

        public hkCharacter(string name) : base(name) { }

        public override hkClassEnum ClassType
        {
            get { return hkClassEnum.hkCharacter; }
        }
    }

    public class hkGamepadConfig : hkBaseNode
    {
        public Guid GamePadGuid;
        public hkList<string> ControlNames = new hkList<string>();
        public hkList<string> ButtonNames = new hkList<string>();
        public hkRefMakerList<hkFloatVariable> Variables = new hkRefMakerList<hkFloatVariable>();
        public hkList<bool> ComplementChecklist = new hkList<bool>();
        public hkList<bool> NegateChecklist = new hkList<bool>();
        public hkRefMakerList<hkEvent> ButtonPressEvents = new hkRefMakerList<hkEvent>();
        public hkRefMakerList<hkEvent> ButtonReleaseEvents = new hkRefMakerList<hkEvent>();

        public hkGamepadConfig(string name) : base(name) { }

        public override hkClassEnum ClassType
        {
            get { return hkClassEnum.hkGamepadConfig; }
        }
    }
}
