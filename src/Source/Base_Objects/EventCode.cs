/*
 * Builds the opening and closing statements that wrap a generated event body: for six named events
 * of one class in one namespace it writes a declaration of a Result variable set from
 * Result.Success and a matching return of that variable, as C# or VB source.
 */
using System.IO;
using System.CodeDom;
using System.CodeDom.Compiler;
using Welririx.Metadata.CS;
using Welririx.Metadata.VB;

namespace Welririx.Core
{
	public class EventCode
	{
		public static void GenerateTopAndBottomCode(Languages lang, string ns, string cls, string evt, out string topString, out string botString)
			{
			topString = "";
			botString = "";
			System.CodeDom.Compiler.CodeGeneratorOptions options = new CodeGeneratorOptions();
			System.CodeDom.Compiler.ICodeGenerator codeGen;
			StringWriter sw = new StringWriter();
			StringWriter sw2 = new StringWriter();
			options.IndentString = "\t";
			options.BracingStyle = "C";
			codeGen = (new Microsoft.CSharp.CSharpCodeProvider()).CreateGenerator();

			// Any language other than VB keeps the C# generator created above, so the default
			// output is C#.
			if (lang == Languages.VB)
				{
				codeGen = (new Microsoft.VisualBasic.VBCodeProvider()).CreateGenerator();
				}

			// For any other namespace, class or event, nothing is written to either writer and
			// both out strings stay empty.
			if (ns == "CDR.Building" && cls == "BuildingApplication")
				{
				if (evt == "CheckFormula" || evt == "AddOnCondition" || evt == "NextStateFormula" || evt == "CalcQuantity" || evt == "CalcValue" || evt == "ExpirationDateFormula")
					{
					codeGen.GenerateCodeFromStatement(new CodeVariableDeclarationStatement(
						new System.CodeDom.CodeTypeReference("Welririx.Core.Result"),"res",
						new CodePropertyReferenceExpression(
						new CodeVariableReferenceExpression("Welririx.Core.Result"), 
						"Success")), sw, options);
					// The return is written to a second writer so the caller gets it separately
					// and can place it after the body.
					codeGen.GenerateCodeFromStatement(new CodeMethodReturnStatement(new CodeVariableReferenceExpression("res")), sw2, options);
					}
				}
			topString = sw.ToString();
			botString = sw2.ToString();
			}
		}
}
