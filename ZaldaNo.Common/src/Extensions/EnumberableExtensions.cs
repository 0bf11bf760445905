using System;
using System.Collections.Generic;
using System.Linq;

namespace ZaldaNo.Common.Extensions
{
    public static class EnumberableExtensions
    {
        public static TResult MinOrDefault<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector)
		{
            if (source.Any())
            {
                return source.Min(selector);
            }

            return default(TResult);
        }

		/// <summary>
		/// Batches the source sequence into sized buckets.
		/// 
		/// Subsequent calls to MoveNext on the outer iterator 
		/// will move the underlying iterator by batch size
		/// </summary>
		public static IEnumerable<IEnumerable<T>> Batch<T>(this IEnumerable<T> source, int batchSize)
		{
			using (var enumerator = source.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					// next batch please
					yield return YieldBatchElements(enumerator, batchSize - 1).ToList();
				}
			}
		}

		private static IEnumerable<T> YieldBatchElements<T>(IEnumerator<T> source, int batchSize)
		{
			yield return source.Current;

			for (int i = 0; i < batchSize && source.MoveNext(); i++)
			{
				yield return source.Current;
			}
		}
	}
}
