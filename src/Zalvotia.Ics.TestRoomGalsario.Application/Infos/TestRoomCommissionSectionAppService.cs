using AutoMapper;
using Zalvotia.Ics.TestRoomGalsario.EntityFrameworkCore;
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Infos;

/// <summary>
/// 委托检测（实验室）-标段 服务
/// </summary>
public class TestRoomCommissionSectionAppService(TestRoomGalsarioDbContext dbContext, IMapper objectMapper) :
    TestRoomGalsarioCrudAppService<TestRoomCommissionSection, TestRoomCommissionSectionDto, TestRoomCommissionSectionGetListInput,
        CreateTestRoomCommissionSectionDto, UpdateTestRoomCommissionSectionDto>(dbContext, objectMapper),
    ITestRoomCommissionSectionAppService;
