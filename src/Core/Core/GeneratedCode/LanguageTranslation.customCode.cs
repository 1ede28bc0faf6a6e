/*
 * Gives a language-translation record transactional Add, Update and Delete, and looks up a
 * translated string for a type name, English text and language. Each write method opens a
 * transaction under its own save-point name and runs the matching internal operation from the base
 * class. It commits on success, or rolls back on a failed result or an exception, and folds the
 * rollback outcome into the returned Result. GetTranslatedText builds a translation collection
 * component, lets it search the store, and reads the first match.
 */
using System.Runtime.Serialization;

namespace Welririx.Core
{
    [System.Serializable]
    public class LanguageTranslation : LanguageTranslationBase, ILanguageTranslation
    {
        /// <summary>
        /// Each operation has its own save-point name, so Begin, Commit and RollBack for one
        /// operation all refer to the same point.
        /// </summary>
        private const string AddSavePoint = "A_1032_4604";
        private const string UpdateSavePoint = "U_1032_4604";
        private const string DeleteSavePoint = "D_1032_4604";

        public LanguageTranslation()
        { }

        public LanguageTranslation(SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        { }

        /// <summary>
        /// If BeginTransaction fails, its Result is returned at once and AddInternal is never
        /// called. When AddInternal returns a failure, that failure is kept and the rollback's
        /// Result is added to it. An exception instead adds a rollback Result plus error 2031
        /// carrying the exception.
        /// </summary>
        public override Result Add()
        {
            Result result = Result.Success;
            result = BeginTransaction(AddSavePoint);
            if (result.IsSuccess)
            {
                try
                {
                    result = AddInternal();
                    if (result.IsSuccess)
                    {
                        result = CommitTransaction(AddSavePoint);
                    }
                    else
                    {
                        result = result.Add(RollBackTransaction(AddSavePoint));
                    }
                }
                catch (System.Exception ex)
                {
                    result = result.Add(RollBackTransaction(AddSavePoint));
                    result = result.Add(new Result(2031, ResultSeverity.Error, ex));
                }
            }
            return result;
        }

        /// <summary>
        /// Same flow as Add, with its own save point and error 2032 for exceptions.
        /// </summary>
        public override Result Update()
        {
            Result result = Result.Success;
            result = BeginTransaction(UpdateSavePoint);
            if (result.IsSuccess)
            {
                try
                {
                    result = UpdateInternal();
                    if (result.IsSuccess)
                    {
                        result = CommitTransaction(UpdateSavePoint);
                    }
                    else
                    {
                        result = result.Add(RollBackTransaction(UpdateSavePoint));
                    }
                }
                catch (System.Exception ex)
                {
                    result = result.Add(RollBackTransaction(UpdateSavePoint));
                    result = result.Add(new Result(2032, ResultSeverity.Error, ex));
                }
            }
            return result;
        }

        /// <summary>
        /// Same flow as Add, with its own save point and error 2033 for exceptions.
        /// </summary>
        public override Result Delete()
        {
            Result result = Result.Success;
            result = BeginTransaction(DeleteSavePoint);
            if (result.IsSuccess)
            {
                try
                {
                    result = DeleteInternal();
                    if (result.IsSuccess)
                    {
                        result = CommitTransaction(DeleteSavePoint);
                    }
                    else
                    {
                        result = result.Add(RollBackTransaction(DeleteSavePoint));
                    }
                }
                catch (System.Exception ex)
                {
                    result = result.Add(RollBackTransaction(DeleteSavePoint));
                    result = result.Add(new Result(2033, ResultSeverity.Error, ex));
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the translated text for a given full qualified type name, the original
        /// english text and the language itself
        /// </summary>
        /// <param name="fullQualType">the fully qualified type name including the assembly name.
        /// For example, "Welririx.Core.Permit,Core"</param>
        /// <param name="engText">the original text itself in English</param>
        /// <param name="language">the language that the transalted text returns</param>
        /// <param name="[out]transText">the translated text. If the original text can not be found,
        /// this is set to empty string "".</param>
        /// <returns>operation result</returns>
        public Result GetTranslatedText(string fullQualType, string engText, int language, out string transText)
        {
            Result opResult = Result.Success;
            transText = "";

            ILanguageTranslationCollection langCollection = ServerApplication.NewComponent("Welririx.Core.LanguageTranslationCollection", UserInfo) as ILanguageTranslationCollection;
            // The out argument replaces langCollection with the collection the search hands back,
            // which is the searched collection itself.
            opResult = langCollection.GetTranslations(fullQualType, engText, language, out langCollection);
            // Only the first row is used when several match. On failure or no match transText
            // stays empty, and the failing Result is still returned.
            if (opResult.IsSuccess && langCollection.Count > 0)
            {
                transText = (langCollection[0] as ILanguageTranslation).TranslatedText;
            }
            return opResult;
        }
    }
}
