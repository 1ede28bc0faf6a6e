/*
 * Returns translated text for a string property of an object, caching both compiled property
 * accessors and looked-up translations. GetTranslatedText builds a key from the type's moniker and
 * the accessed member name. It reads the English text through a cached delegate, then looks up the
 * translation for that key, text and language once, serving later requests from memory.
 */
namespace Welririx.Core
{
    using System.Collections.Generic;
    using System.Linq.Expressions;

    using Welririx.Core.Business;
    using Welririx.Core.Expressions;

    public class LanguageTranslationService : ILanguageTranslationService
    {
        /// <summary>
        /// Serves as its own equality comparer for the translation cache: two keys are equal when
        /// language, type key and text all match.
        /// </summary>
        private class LanguageCacheItem : IEqualityComparer<LanguageCacheItem>
        {
            public int Language { get; set; }

            public string Type { get; set; }

            public string Text { get; set; }

            public bool Equals(LanguageCacheItem x, LanguageCacheItem y)
            {
                return x.Type == y.Type && x.Text == y.Text && x.Language == y.Language;
            }

            public int GetHashCode(LanguageCacheItem obj)
            {
                return string.Format("{0}_{1}_{2}", this.Language, this.Type, this.Text).GetHashCode();
            }
        }

        private IDictionary<LanguageCacheItem, string> _cache = new Dictionary<LanguageCacheItem, string>(new LanguageCacheItem());
        private IDictionary<string, object> _functionCache = new Dictionary<string, object>();

        public string GetTranslatedText<T>(T obj, Expression<System.Func<T, string>> originalText, int language)
        {
            // The key joins the type moniker and the member name with a dot. It names both the
            // function-cache entry and the type used in the translation lookup.
            string type = typeof(T).ToMonikerString() + "." + ExpressionService.GetMemberAccessName(originalText);
            string result = GetOriginalText(obj, type, originalText);
            if (string.IsNullOrEmpty(result))
            {
                // Empty or null source text is never looked up or cached.
                return string.Empty;
            }

            var cacheKey = new LanguageCacheItem() { Language = language, Text = result, Type = type };
            lock (_cache)
            {
                if (!_cache.ContainsKey(cacheKey))
                {
                    // The store lookup runs while the cache lock is held, so concurrent callers
                    // wait rather than issuing the same query twice. An empty translation is
                    // cached too, so a missing row is not queried again.
                    ILanguageTranslation translation = ServerApplication.NewComponent<ILanguageTranslation>();
                    string text;
                    translation.GetTranslatedText(type, result, language, out text).Assert();
                    _cache.Add(cacheKey, text);
                }

                return _cache[cacheKey];
            }
        }

        private string GetOriginalText<T>(T obj, string type, Expression<System.Func<T, string>> originalText)
        {
            System.Func<T, string> func = null;
            lock (_functionCache)
            {
                if (_functionCache.ContainsKey(type))
                {
                    func = (System.Func<T, string>)_functionCache[type];
                }
                else
                {
                    func = originalText.Compile();
                    _functionCache.Add(type, func);
                }
            }

            return func(obj);
        }

    }
}
