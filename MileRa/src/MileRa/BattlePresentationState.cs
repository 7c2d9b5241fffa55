/*
 * Base for one step's behaviour in a battle animation: by default a state finishes on its first
 * Update, does nothing on Apply or Revert, and predicts zero duration.
 */
namespace MileRa
{
    public abstract class BattlePresentationState
    {
        public BattleStep Parent;

        public virtual void Enter(float elapsed, float timescale)
        {
        }

        public virtual bool Update(float dt, float timescale)
        {
            return true;
        }

        public virtual void Apply()
        {
        }

        public virtual void Revert()
        {
        }

        public virtual float CalculatePredictedDuration(float startTime)
        {
            return 0;
        }
    }
}
