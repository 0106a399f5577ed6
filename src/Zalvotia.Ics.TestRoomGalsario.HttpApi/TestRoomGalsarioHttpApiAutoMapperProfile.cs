/*
 * Maps commission DTOs to the view models used for PDF rendering. The module loads this profile
 * with validation, so every destination member must be either mapped or ignored.
 */
using AutoMapper;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Records.ViewModels;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionSampleInfo.ViewModels;

namespace Zalvotia.Ics.TestRoomGalsario;

public class TestRoomGalsarioHttpApiAutoMapperProfile : Profile
{
    public TestRoomGalsarioHttpApiAutoMapperProfile()
    {
        // TenantId, AllTestItemList and TestItemHtml are excluded from mapping. This keeps
        // validation passing, and these members keep whatever value the view model already holds.
        CreateMap<TestRoomCommissionDto, TestRoomCommissionPdfViewModel>()
            .ForMember(_ => _.TenantId, opts => opts.Ignore())
            .ForMember(_ => _.AllTestItemList, opts => opts.Ignore())
            .ForMember(_ => _.TestItemHtml, opts => opts.Ignore());
        CreateMap<TestRoomCommissionSampleInfoDto, TestRoomCommissionSampleInfoViewModel>();
        CreateMap<TestRoomCommissionSampleInfoTestItemDto, Records.Dtos.TestRoomCommissionSampleInfoTestItemViewModel>();
        CreateMap<TestRoomCommissionTestClassificationDto, Records.Dtos.TestRoomCommissionTestClassificationViewModel>();
    }
}
