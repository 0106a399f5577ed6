/*
 * Stored section row, mapped to and from the section DTOs by the AutoMapper profile.
 */
using System;

namespace Zalvotia.Ics.TestRoomGalsario.Infos;

/// <summary>
/// 委托检测（实验室）-标段
/// </summary>
public class TestRoomCommissionSection
{
    public Guid Id { get; set; }
    public string? SectionKey { get; set; }
    public string? SectionName { get; set; }
}
