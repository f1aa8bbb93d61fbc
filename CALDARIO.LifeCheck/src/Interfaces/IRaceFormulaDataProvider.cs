/*
 * Declares add, update, delete, get-by-id and get-all for race formulas.
 */
namespace CALDARIO.LifeCheck.Interfaces
{
    public interface IRaceFormulaDataProvider
    {
        #region RaceFormulas

        int RaceFormulaAdd(RaceFormula raceFormula);
        void RaceFormulaUpdate(RaceFormula raceFormula);
        void RaceFormulaDelete(RaceFormula raceFormula);
        RaceFormula RaceFormulaGet(int id);
        RaceFormulas RaceFormulaGetAll();
        #endregion

    }
}
