using AutoMapper;
using Zalvotia.Ics.TestRoomGalsario.EntityFrameworkCore;
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Infos;

/// <summary>
/// 委托检测（实验室）-合同 服务
/// </summary>
public class TestRoomCommissionContractAppService(TestRoomGalsarioDbContext dbContext, IMapper objectMapper) :
    TestRoomGalsarioCrudAppService<TestRoomCommissionContract, TestRoomCommissionContractDto, TestRoomCommissionContractGetListInput,
        CreateTestRoomCommissionContractDto, UpdateTestRoomCommissionContractDto>(dbContext, objectMapper),
    ITestRoomCommissionContractAppService;
