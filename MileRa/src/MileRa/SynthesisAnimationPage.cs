/*
 * Plays the result animation of a card synthesis, in which a source card is sacrificed into a
 * destination card. OnShow reads SynthesisAnimationPageParameters, binds both cards and their
 * skill icons, spawns the source monster model, computes retry odds and cost, and starts the first
 * timeline object with MainAnimator. A retry first charges RetryCost through the store. On success
 * it sends a Synthesis request to the server. The synthesis result event then respawns the
 * monster, sets the new outcome, disables further retries and restarts the timeline.
 * animationActivated keeps repeated OnShow calls from reinitialising until OnHide. pageSuspended,
 * set while the retry payment is pending, blocks both parameter reloads and timeline resets during
 * that time.
 */
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Spine.Unity;
using UnityEngine;

namespace MileRa
{
    public class SynthesisAnimationPage : GuiPageContent
    {
        [SerializeField] private CardView sourceCardView;
        [SerializeField] private CardView destinationCardView;
        [SerializeField] private Transform sourceMonsterSpawnRoot;
        [SerializeField] private GameObject PlaceHolderSourceMonsterPrefab;
        [SerializeField] private GameObject deathParticles;
        [SerializeField] private SkillIconView[] sourceMonsterskillIcons;
        [SerializeField] private SkillIconView[] destinationMonsterSkillIcons;
        [SerializeField] private GameObject[] timelineObjects;
        [SerializeField] private RectTransform successBannerContentTransform;
        [SerializeField] private Animator MainAnimator;

        /// <summary>
        /// Set together by SpawnSpineMonster and cleared together by DestroySpineMonster; either
        /// component reference may be null if the spawned model lacks it.
        /// </summary>
        private GameObject sourceMonster;
        private Animator sourceMonsterAnimator;
        private SkeletonAnimation sourceMonsterSkeletonAnimation;

        /// <summary>
        /// Captured in OnShow and written back in CleanUpSynthesisAnimation, returning the banner
        /// to its starting spot for the next showing.
        /// </summary>
        private Vector3 successBannerContentOriginalPosition = Vector3.zero;
        
        // Retry
        private string sourceCardID = string.Empty;

        /// <summary>
        /// These ids come from the parameters' Original fields and are sent by RequestRetry as the
        /// sacrifice card, the enhanced card and the skill.
        /// </summary>
        private string destinationCardID = string.Empty;
        private string destinationCardSkillID = string.Empty;
        
        public readonly Bindable<bool> Success = new Bindable<bool>();
        /// <summary>
        /// Starts true and is set true again on every fresh initialisation, but is set false when a
        /// retry result arrives, so one retry is offered per showing.
        /// </summary>
        public readonly Bindable<bool> CanRetry = new Bindable<bool>(true);
        public readonly Bindable<bool> IsFakeAnimation = new Bindable<bool>();
        public readonly Bindable<SynthesisType> SynthesisUsed = new Bindable<SynthesisType>();
        public readonly Bindable<ResourceAmount> RetryCost = new Bindable<ResourceAmount>();
        public readonly Bindable<float> RetryChance = new Bindable<float>();
        public readonly Bindable<int> RetryChancePercent = new Bindable<int>();
        public readonly Bindable<int> SoulsGained = new Bindable<int>();
        
        /// <summary>
        /// Set in RetrySynthesis before charging the cost and cleared in both of the transaction's
        /// callbacks.
        /// </summary>
        private bool pageSuspended; // Used to know if the page is suspended by waiting for balance update
        public override void OnShow(GuiPageParameters parameters)
        {
            base.OnShow(parameters);
            
            // Initialisation runs only on the first OnShow after construction or after OnHide.
            if(!animationActivated)
            {
                animationActivated = true;
                // Subscribed once per activation and removed in OnHide, so results are handled
                // only while the page is active.
                GameServer4X._onSynthesisResult += OnSynthesisResultReceived;
                // While suspended for the retry payment, the existing state is kept instead of
                // being reloaded from the parameters.
                if (parameters != null && !pageSuspended)
                {
                    SynthesisAnimationPageParameters synthParams = parameters as SynthesisAnimationPageParameters;
                    if (synthParams != null)
                    {
                        sourceCardView.Item = synthParams.SourceCard;
                        destinationCardView.Item = synthParams.DestinationCard;
                        Success.Value = synthParams.Success;
                        IsFakeAnimation.Value = synthParams.IsFakeAnimation;
                        // A null synthesis type becomes None, which the Acquire test below treats
                        // as an enhance.
                        SynthesisUsed.Value = synthParams.SynthesisType.HasValue ? synthParams.SynthesisType.Value : MileRa.SynthesisType.None;

                        sourceCardID = synthParams.OriginalSourceCardID;
                        destinationCardID = synthParams.OriginalDestinationCardID;
                        destinationCardSkillID = synthParams.OriginalDestinationSkillID;

                        for (int i = 0; i < sourceMonsterskillIcons.Length; i++)
                        {
                            if (sourceMonsterskillIcons[i] != null)
                            {
                                sourceMonsterskillIcons[i].Item = synthParams.SourceCardSkill;
                                sourceMonsterskillIcons[i].RefreshImmediate();
                            }
                        }

                        for (int i = 0; i < destinationMonsterSkillIcons.Length; i++)
                        {
                            if (destinationMonsterSkillIcons[i] != null)
                            {
                                destinationMonsterSkillIcons[i].Item = synthParams.DestinationCardSkill;
                                destinationMonsterSkillIcons[i].RefreshImmediate();
                            }
                        }
                        
                        SpawnSpineMonster(synthParams.SourceCard.CardId);
                        // Read before the timeline starts, so it holds the banner's resting
                        // position.
                        successBannerContentOriginalPosition = successBannerContentTransform.localPosition;
                        // The rarity is looked up from the source card's rarity; the assert
                        // reports a missing definition before rarity is used for the cost.
                        RarityDefinition rarity = GameDefinitions.Rarities[sourceCardView.Item.CardRarity];
                        HLAssert.True(rarity != null, "Rarity definition is null");

                        // Acquire odds depend on the destination card and the source card's skill;
                        // every other type uses the enhance odds of the destination card alone.
                        bool isAcquire = SynthesisUsed.Value == SynthesisType.Acquire;
                        if (isAcquire)
                        {
                            RetryChance.Value = SynthesisPage.CalculateSynthesisAcquireChance(synthParams.DestinationCard, synthParams.SourceCardSkill, true, 1);
                        }
                        else
                        {
                            RetryChance.Value = SynthesisPage.CalculateSynthesisEnhanceChance(synthParams.DestinationCard, true, 1);
                        }

                        // The retry cost depends on the destination skill's level, the source
                        // card's rarity and whether this is an acquire.
                        RetryCost.Value = SynthesisPage.GetSynthesisCost(synthParams.DestinationCardSkill.Entity.Level, rarity.Rarity, isAcquire,
                                                                         true,
                                                                         true);
                        // Rounds the chance up to a whole percent, e.g. 0.351 becomes 35.1 and
                        // then 36.
                        RetryChancePercent.Value = Mathf.CeilToInt(RetryChance.Value * 100f);
                        CanRetry.Value = true;
                        
                        // Lets start the animation
                        if (timelineObjects.Length > 1)
                        {
                            // The animation starts only when there are at least two timeline
                            // objects and the first one is assigned; MainAnimator is enabled
                            // alongside it.
                            if (timelineObjects[0] != null)
                            {
                                timelineObjects[0].SetActive(true);
                                MainAnimator.enabled = true;
                            }
                        }
                        
                        SoulsGained.Value = synthParams.SoulsGained;
                    }
                }
            }
        }

        private bool animationActivated; // Once entered the DoMainAnimation or RetryAnimation function we can't OnShow a second time.
        /// <summary>
        /// Clears the activation guard so the next OnShow initialises again, drops the result
        /// subscription, removes the spawned monster and stops MainAnimator.
        /// </summary>
        public override void OnHide(GuiPageParameters parameters)
        {
            base.OnHide(parameters);
            animationActivated = false;
            GameServer4X._onSynthesisResult -= OnSynthesisResultReceived;
            CleanUpSynthesisAnimation();
            MainAnimator.enabled = false;
        }

        public override void OnReset(GuiPageParameters parameters)
        {
            base.OnReset(parameters);
            CleanUpSynthesisAnimation();
        }

        /// <summary>
        /// The monster is always destroyed and the banner moved back. The timeline is left as it is
        /// while the page is suspended for a retry payment.
        /// </summary>
        public void CleanUpSynthesisAnimation()
        {
            DestroySpineMonster();

            if (successBannerContentTransform != null)
            {
                successBannerContentTransform.localPosition = successBannerContentOriginalPosition;
            }

            if (!pageSuspended)
            {
                ResetTimeline(); 
            }
        }

        /// <summary>
        /// Leaves only the first timeline object active, e.g. three objects end up active,
        /// inactive, inactive.
        /// </summary>
        public void ResetTimeline()
        {
            for (int i = 0; i < timelineObjects.Length; i++)
            {
                timelineObjects[i].SetActive(i == 0);
            }
        }

        /// <summary>
        /// For an Animator-driven monster, plays "monster-death" and spawns death particles under
        /// the spawn root. The particles emit from the monster's MeshRenderer and are raised to
        /// half its height, e.g. bounds 2 units tall give a local y of 1. A Spine-driven monster
        /// switches to its "hit" animation instead.
        /// </summary>
        public void TriggerSourceCardSuccessAnimations()
        {
            if (sourceMonsterAnimator != null)
            {
                sourceMonsterAnimator.Play("monster-death");
                var particleGo = ObjectUtils.SpawnPrefab(deathParticles, sourceMonsterSpawnRoot.transform);
                if (particleGo != null)
                {
                    var particleSystem = particleGo.GetComponent<ParticleSystem>();
                    if (particleSystem != null)
                    {
                        ParticleSystem.ShapeModule shapeModule = particleSystem.shape;
                        shapeModule.meshRenderer = sourceMonsterAnimator.GetComponent<MeshRenderer>();
                        particleGo.transform.localPosition = new Vector3(0.0f, shapeModule.meshRenderer.bounds.size.y / 2.0f, 0.0f);
                        particleSystem.Play(true);
                    }
                }
            }

            if (sourceMonsterSkeletonAnimation != null)
            {
                sourceMonsterSkeletonAnimation.AnimationName = "hit";
            }
        }

        /// <summary>
        /// Charges the single retry cost through the store. Both completion callbacks clear the
        /// suspension and remove the monster, which the result handler spawns again. Only a
        /// successful charge leads to RequestRetry; a failed charge or the second callback returns
        /// to the previous page. The wentToStore flag is not used here.
        /// </summary>
        public void RetrySynthesis()
        {
            ResourceAmount[] costResources = new[] { RetryCost.Value };
            pageSuspended = true;
            MonoSingleton<StoreBundleState>.Instance.TryProcessTransaction(costResources, (success, wentToStore) =>
                                                                                          {
                                                                                              pageSuspended = false;
                                                                                              DestroySpineMonster();
                                                                                              
                                                                                              if (success)
                                                                                              {
                                                                                                  RequestRetry();
                                                                                              }
                                                                                              else
                                                                                              {
                                                                                                  MenuSystem.Instance.MoveToPreviousPage();
                                                                                              }
                                                                                          }, () =>
                                                                                             {
                                                                                                 pageSuspended = false;
                                                                                                 DestroySpineMonster();
                                                                                                 MenuSystem.Instance.MoveToPreviousPage();
                                                                                             });
        }

        /// <summary>
        /// Sends a premium-paid first retry with the stored ids. The acquire flag follows
        /// SynthesisUsed, so a None type is sent as an enhance.
        /// </summary>
        private void RequestRetry()
        {
            var synthesisAction = new Synthesis
                                  {
                                      acquire = SynthesisUsed.Value == SynthesisType.Acquire,
                                      skillId = destinationCardSkillID,
                                      enhanceCardId = destinationCardID,
                                      sacrificeCardId = sourceCardID,
                                      spendPremium = true,
                                      retryAttempt = 1
                                  };

            // The blocking spinner ends either here on a failed acknowledgement, which also leaves
            // the page, or in OnSynthesisResultReceived when the result arrives.
            MonoSingleton<GlobalSpinner>.Instance.BeginSpinnerBlocking();
            GameServer4X.Send(synthesisAction,
                (messageId, status) =>
                {
                    if (status != Lorsalio.Websocket.Ack.STATUS_SUCCESS)
                    {
                        MonoSingleton<GlobalSpinner>.Instance.EndSpinnerBlocking();
                        MenuSystem.Instance.MoveToPreviousPage();
                    }
                }, true);
        }

        /// <summary>
        /// A result code of 0 counts as success. The monster is respawned because RetrySynthesis
        /// destroyed it, retries are switched off, and the timeline's first object and MainAnimator
        /// are enabled again.
        /// </summary>
        private void OnSynthesisResultReceived(Lorsalio.Server.SynthesisResult result)
        {
            MonoSingleton<GlobalSpinner>.Instance.EndSpinnerBlocking();
            SpawnSpineMonster(sourceCardView.Item.CardId);
            Success.Value = result.result == 0;
            CanRetry.Value = false;
            
            // Lets start the animation
            if (timelineObjects.Length > 1)
            {
                if (timelineObjects[0] != null)
                {
                    timelineObjects[0].SetActive(true);
                    MainAnimator.enabled = true;
                }
            }
        }

        /// <summary>
        /// Destroys the spawned model and clears all three references, so further calls do nothing
        /// until the next spawn.
        /// </summary>
        private void DestroySpineMonster()
        {
            if (sourceMonster != null)
            {
                Destroy(sourceMonster);
                sourceMonster = null;
                sourceMonsterAnimator = null;
                sourceMonsterSkeletonAnimation = null;
            }
        }

        /// <summary>
        /// The card id is cast to a Monsters value and the monster definition's Prefab image gives
        /// the bundle CRC. When the monster or that image is absent, bundleCrc keeps its initial
        /// value. Whenever the first load returns null, the placeholder prefab is loaded by the CRC
        /// of its name. The spawned model's audio handler has event debug logging turned off.
        /// </summary>
        private void SpawnSpineMonster(int monsterId)
        {
            Monsters monster = (Monsters)monsterId;
            int bundleCrc = 0;
            if (GameDefinitions.Monsters.ContainsKey(monster))
            {
                GameDefinitions.Monsters[monster].images.TryGetValue(ImageTypes.Prefab, out bundleCrc);
            }

            int monsterAssetNameCrc = CRCUtils.GenerateInt(PlaceHolderSourceMonsterPrefab.name);
            GameObject monsterAsset = BundleRegistry.LoadAsset<GameObject>(bundleCrc, true);
            if (monsterAsset == null)
            {
                monsterAsset = BundleRegistry.LoadAsset<GameObject>(monsterAssetNameCrc, false);
            }

            sourceMonster = ObjectUtils.SpawnPrefab(monsterAsset, Vector3.zero, Quaternion.identity, sourceMonsterSpawnRoot);
            sourceMonsterAnimator = sourceMonster.GetComponentInChildren<Animator>();
            sourceMonsterSkeletonAnimation = sourceMonster.GetComponentInChildren<SkeletonAnimation>();
            var sourceMonsterAnimHandler = sourceMonster.GetComponentInChildren<AudioAnimHandler>();
            if (sourceMonsterAnimHandler != null)
            {
                sourceMonsterAnimHandler.debugLogEvents = false;
            }
        }
    }
}
