/*
 * Searches language-translation records by type name, English text and, optionally, language,
 * loading the matches into the collection itself. Both GetTranslations overloads forward to
 * SearchText. SearchText builds a list of column filters and records an error for each missing
 * required value. It loads from the store only when no error was recorded.
 */
using System.Runtime.Serialization;

namespace Welririx.Core
{
    [System.Serializable]
    public class LanguageTranslationCollection : LanguageTranslationCollectionBase, ILanguageTranslationCollection
    {
        public LanguageTranslationCollection()
        { }

        public LanguageTranslationCollection(SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        { }

        public Result GetTranslations(string fullQualType, string engText, out ILanguageTranslationCollection ltColl)
        {
            Result result = Result.Success;
            ltColl = null;

            // NullDefault.IntDefault is passed as the language; SearchText adds a language filter
            // only for values above zero.
            result = SearchText(fullQualType, engText, Welririx.Core.Business.NullDefault.IntDefault, out ltColl);
            return result;
        }

        public Result GetTranslations(string fullQualType, string engText, int language, out ILanguageTranslationCollection ltColl)
        {
            Result result = Result.Success;
            ltColl = null;

            result = SearchText(fullQualType, engText, language, out ltColl);
            return result;
        }


        internal Result SearchText(string fullQualType, string engText, int language, out ILanguageTranslationCollection ltColl)
        {
            Result result = Result.Success;
            Welririx.Core.Data.DBOperativeCollection DBOpCol = new Welririx.Core.Data.DBOperativeCollection();
            if (!System.String.IsNullOrEmpty(fullQualType))
            {
                DBOpCol.Add(new Welririx.Core.Data.IDOperativeByCommonID("Core",
                    "LanguageTranslation.FullQualType", Welririx.Core.Data.ComparisonOperator.Like, fullQualType));
            }
            else
            {
                // Errors are accumulated with +=, so when both the type name and the English text
                // are empty the result carries two errors and nothing is loaded.
                result += new Result(6601025, ResultSeverity.Error,
                "LanguageTranslation.FullQualType was not provided in SearchText().");
               }

            if (!System.String.IsNullOrEmpty(engText))
            {
                // Backslash is escaped first and then % and _, so the escapes added for the
                // wildcards are not doubled. A text such as 50%_off becomes 50\%\_off, so its %
                // and _ are compared as literal characters under Like rather than as wildcards.
                DBOpCol.Add(new Welririx.Core.Data.IDOperativeByCommonID("Core",
                        "LanguageTranslation.EnglishText", Welririx.Core.Data.ComparisonOperator.Like,
                        engText.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_")));
            }
            else
            {
                result += new Result(6601025, ResultSeverity.Error,
                "LanguageTranslation.EnglishText was not provided in SearchText().");
               }

            if (language > 0)
            {
                DBOpCol.Add(new Welririx.Core.Data.IDOperativeByCommonID("Core",
                        "LanguageTranslation.Language", Welririx.Core.Data.ComparisonOperator.Equal, language));
            }

            if (result.IsSuccess)
            {
                result = Load(DBOpCol);
            }
            // ltColl is set to this collection even when the search failed, so callers always get
            // the collection back.
            ltColl = this;
            return result;
        }
    }
}
