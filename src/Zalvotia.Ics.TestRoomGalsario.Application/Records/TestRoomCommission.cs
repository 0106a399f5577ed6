/*
 * Stored commission; it inherits every DTO-base field and adds only the Guid key.
 */
using System;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

/// <summary>
/// 委托检测（实验室）-委托书：委托书的全部字段，试样及其检测项目、检测结果存为 JSON
/// </summary>
public class TestRoomCommission : TestRoomCommissionCreateOrUpdateDtoBase
{
    public Guid Id { get; set; }
}
