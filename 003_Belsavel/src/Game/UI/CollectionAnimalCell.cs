/*
 * One animal cell in the collection grid. Configure resets it to its unrevealed look and loads its
 * image. Reveal plays the reveal after a delay and flags the cell as animating until it ends, and
 * a tap is forwarded to the book view by collection index.
 */
using UnityEngine;
using System.Collections;
using Belsavel.Core;
using UnityEngine.UI;
using Belsavel.Game;

namespace Belsavel.Game.UI
{
	public class CollectionAnimalCell : MonoBehaviour, IConfigurable<CollectionAnimalCellConfig>
	{

		[SerializeField] private Image _lockImage;
		[SerializeField] private Image _bushImage;
		[SerializeField] private GameObject _leaves;
		[SerializeField] private Image _animalImage;
		[SerializeField] private GameObject _newTag;
		[SerializeField] private GameObject _sunburst;

		CollectionBookView _bookView;
		int _collectionIndex;
		Animator _animator;
		bool _isAnimating;


		private void Awake()
		{
			// Configure, OnTapped and Reveal all drive this Animator, taken from the same object.
			_animator = GetComponent<Animator>();
		}

		// 
		// START Public
		//

		public void Configure ( CollectionAnimalCellConfig config )
		{
			// The lock shows only together with the bush and only when a quest unlocks the animal;
			// the reveal extras are hidden and the animating flag is cleared.
			_bushImage.gameObject.SetActive( config.shouldShowBush );
			_lockImage.gameObject.SetActive(config.unlockedByQuest && config.shouldShowBush);
			_leaves.SetActive( false );
			_collectionIndex = config.collectionIndex;
			_bookView = config.bookView;
			_animator.SetBool( "Reveal", false );
			_animalImage.AsyncLoadSprite(config.imageName);
			_newTag.SetActive( false );
			_sunburst.SetActive( false );
			_isAnimating = false;

		}

		public bool IsAnimating ()
		{
			return _isAnimating;
		}

		public void OnTapped ()
		{
			_animator.SetTrigger( "Tapped" );
			_bookView.SelectCell( _collectionIndex );
		}

		public IEnumerator Reveal ( float delay )
		{
			_isAnimating = true;
			yield return new WaitForSeconds( delay );
			_animator.SetBool( "Reveal", true );
			_leaves.SetActive( true );
			_newTag.SetActive( true );
			_sunburst.SetActive( true );
			// Waits for the length of the layer 0 state current just after setting Reveal, then
			// clears the flag the book view polls.
			float timeTillComplete = _animator.GetCurrentAnimatorStateInfo(0).length;
			yield return new WaitForSeconds( timeTillComplete );
			_isAnimating = false;
		}

		//
		// END Public
		//

	}
}
