using System;

namespace RobotNet10.FleetManager.Script;

/// <summary>
/// 맵 레이아웃에서의 스테이션 정보
/// </summary>
public interface IStation
{
    /// <summary>
    /// Guid key of the station, read-only here unlike INode's setters. The NodeId array below holds
    /// Guids, the same type as INode.Id, not the string INode.NodeId.
    /// </summary>
    Guid Id { get; }

    /// <summary>
    /// 속한 맵 ID
    /// </summary>
    Guid MapId { get; }

    /// <summary>
    /// 스테이션에 연결된 노드 ID
    /// </summary>
    Guid[] NodeId { get; }

    /// <summary>
    /// 스테이션 고유 ID
    /// </summary>
    string StationId { get; }

    /// <summary>
    /// 스테이션 이름
    /// </summary>
    string StationName { get; }

    /// <summary>
    /// 스테이션 설명
    /// </summary>
    string StationDescription { get; }

    /// <summary>
    /// 스테이션 높이 (mm)
    /// </summary>
    double? StationHeight { get; }

    /// <summary>
    /// X 좌표 (mm)
    /// </summary>
    double X { get; }

    /// <summary>
    /// Y 좌표 (mm)
    /// </summary>
    double Y { get; }

    /// <summary>
    /// 각도 (degree)
    /// </summary>
    double? Theta { get; }
}
