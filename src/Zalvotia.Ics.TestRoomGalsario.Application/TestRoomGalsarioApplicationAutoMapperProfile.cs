/*
 * AutoMapper maps for the module. Each stored type maps to its read DTO, and each create/update
 * DTO base maps to the stored type, so one map serves both create and update inputs.
 */
using AutoMapper;
using Zalvotia.Ics.TestRoomGalsario.Infos;
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Records;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario;

public class TestRoomGalsarioApplicationAutoMapperProfile : Profile
{
    public TestRoomGalsarioApplicationAutoMapperProfile()
    {
        CreateMap<TestRoomCommission, TestRoomCommissionDto>();
        // The base has no Id, so mapping an input never sets or changes a record's key.
        CreateMap<TestRoomCommissionCreateOrUpdateDtoBase, TestRoomCommission>();
        CreateMap<TestRoomCommissionTestItem, TestRoomCommissionTestItemDto>();
        CreateMap<TestRoomCommissionTestItemCreateOrUpdateDtoBase, TestRoomCommissionTestItem>();
        CreateMap<TestRoomCommissionContract, TestRoomCommissionContractDto>();
        CreateMap<TestRoomCommissionContractCreateOrUpdateDtoBase, TestRoomCommissionContract>();
        CreateMap<TestRoomCommissionSection, TestRoomCommissionSectionDto>();
        CreateMap<TestRoomCommissionSectionCreateOrUpdateDtoBase, TestRoomCommissionSection>();
    }
}
