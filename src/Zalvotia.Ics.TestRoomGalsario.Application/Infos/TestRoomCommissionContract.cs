/*
 * Stored contract row, mapped to and from the contract DTOs by the AutoMapper profile.
 */
using System;

namespace Zalvotia.Ics.TestRoomGalsario.Infos;

/// <summary>
/// 委托检测（实验室）-合同
/// </summary>
public class TestRoomCommissionContract
{
    public Guid Id { get; set; }
    public string? ContractNumber { get; set; }
    public string? ProjectName { get; set; }
}
