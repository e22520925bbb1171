/*
 * Gathers a paged collection into one list by calling a caller-supplied page fetcher again and
 * again with a running offset and a page size capped at 500. There is a blocking form and an async
 * form, and both run the same loop. Each page's PageResult.Count is the total the loop compares
 * against. An optional max_results caps both the page size and the overall total.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi
{
	internal delegate Task<PageResult<T>> FetchPageAsyncDelegate<T>(int start, int limit);

	internal delegate PageResult<T> FetchPageDelegate<T>(int start, int limit);

	internal class PageResult<T>
	{
		/// <summary>
		/// A null count falls back to the number of values in this page. The loops then stop after
		/// that page, because the accumulated total is never below it.
		/// </summary>
		public PageResult(int? count, IEnumerable<T> values)
		{
			Count = count ?? values.Count();
			Values = values;
		}

		public int Count { get; }
		public IEnumerable<T> Values { get; }
	}

	internal static class CollectionUtil
	{
		const int MAX_FETCH_LIMIT = 500;

		internal static IEnumerable<T> GetAll<T>(FetchPageDelegate<T> fetch_method, int max_results = 0)
		{
			var items = new List<T>();
			var fetch_next_page = true;

			while(fetch_next_page)
			{
				var limit = MAX_FETCH_LIMIT;

				if(max_results > 0)
					limit = System.Math.Min(max_results - items.Count, limit);

				var result = fetch_method(items.Count, limit);

				items.AddRange(result.Values);

				if(items.Count >= result.Count) 
					fetch_next_page = false;

				if(max_results > 0 && items.Count >= max_results)
					fetch_next_page = false;
			}

			return items;
		}

		internal static async Task<IEnumerable<T>> GetAllAsync<T>(FetchPageAsyncDelegate<T> fetch_method, int max_results = 0)
		{
			var items = new List<T>();
			var fetch_next_page = true;

			while(fetch_next_page)
			{
				var limit = MAX_FETCH_LIMIT;

				if(max_results > 0)
					limit = System.Math.Min(max_results - items.Count, limit);

				var result = await fetch_method(items.Count, limit).ConfigureAwait(false);

				items.AddRange(result.Values);

				if(items.Count >= result.Count) 
					fetch_next_page = false;

				if(max_results > 0 && items.Count >= max_results)
					fetch_next_page = false;
			}

			return items;
		}
	}
}
