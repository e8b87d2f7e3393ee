// Stand-in for the outside video-management SDK: the entities (units and their cameras) the
// face-matching panel is handed. The namespace is the one 017's code names.
using System;
using System.Collections.Generic;

namespace CALRIVEX.control.GUI.FMPanel.Genetec.Sdk.Entities
{
    /// <summary>An entity (a unit or a camera).</summary>
    public class Entity
    {
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int LogicalId { get; set; }

        /// <summary>GUIDs of the entities under this one.</summary>
        public List<Guid> HierarchicalChildren { get; } = new List<Guid>();
    }

    /// <summary>A camera.</summary>
    public class Camera : Entity
    {
        public int TimeZone { get; set; }
        public int ServerEquipmentId { get; set; }
        public int RecorderEquipmentId { get; set; }
        public int PanTiltType { get; set; }
        public int DispNumber { get; set; }
        public int EquipmentType { get; set; }
    }
}
