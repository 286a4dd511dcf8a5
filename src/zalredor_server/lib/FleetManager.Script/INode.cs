using System;

namespace RobotNet10.FleetManager.Script;

/// <summary>
/// 맵 레이아웃에서의 노드(위치) 정보
/// </summary>
public interface INode
{
    /// <summary>
    /// Guid key of the node, separate from the string NodeId below; ILayoutManager.GetNode takes a
    /// name, not either ID.
    /// </summary>
    Guid Id { get; set; }

    /// <summary>
    /// 속한 맵 ID
    /// </summary>
    Guid MapId { get; set; }

    /// <summary>
    /// 노드 고유 ID
    /// </summary>
    string NodeId { get; set; }

    /// <summary>
    /// 노드 이름
    /// </summary>
    string NodeName { get; set; }

    /// <summary>
    /// 노드 설명
    /// </summary>
    string NodeDescription { get; set; }

    /// <summary>
    /// X 좌표 (mm)
    /// </summary>
    double X { get; set; }

    /// <summary>
    /// Y 좌표 (mm)
    /// </summary>
    double Y { get; set; }
}
