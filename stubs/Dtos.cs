// Stand-in for Volo.Abp.Ddd.Application.Contracts (not served here): DTO base types and the
// application service marker.
namespace Volo.Abp.Application.Dtos
{
    public class EntityDto<TKey>
    {
        public TKey Id { get; set; }
    }

    public class ListResultDto<T>
    {
        public IReadOnlyList<T> Items { get; set; } = [];

        public ListResultDto()
        {
        }

        public ListResultDto(IReadOnlyList<T> items)
        {
            Items = items;
        }
    }

    public class PagedResultDto<T> : ListResultDto<T>
    {
        public long TotalCount { get; set; }

        public PagedResultDto()
        {
        }

        public PagedResultDto(long totalCount, IReadOnlyList<T> items) : base(items)
        {
            TotalCount = totalCount;
        }
    }

    public class PagedResultRequestDto
    {
        public int SkipCount { get; set; }

        /// <summary>
        /// Unlike ABP's request DTO, nothing here rejects a count below 1 or above its maximum.
        /// </summary>
        public int MaxResultCount { get; set; } = 10;
    }
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService
    {
    }
}
