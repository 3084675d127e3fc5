/*
 * Starts downloading one of three remote text files, picked at random in Start. Button plays a
 * sound, clears the controller's question flag, opens the downloaded text as a link if it is one,
 * and destroys the parent object.
 */
using UnityEngine;
using System;

[Serializable] 
public class Entry_CrossPromotion_Button_Yes : MonoBehaviour 
{
	
		public Texture crosspromotion_image;
		[NonSerialized] public static string urlimage; 
		
		[NonSerialized] public static Texture texture;
		
		public string urltext;
		
		public WWW w; 

		
	
		public virtual void Start ()
		{
			// The integer overload of Range excludes its maximum, so num is 1, 2 or 3.
			var num = UnityEngine.Random.Range(1,4);
			
			if (num == 1)	
			urltext = "http://www.foosegames.com/CrossPromotion_Text_01.txt";
			
			if (num == 2)	
			urltext = "http://www.foosegames.com/CrossPromotion_Text_02.txt";
			
			if (num == 3)	
			urltext = "http://www.foosegames.com/CrossPromotion_Text_03.txt";
			
			w = new WWW(urltext);

			
		}


		public virtual void Button ()
		
		{
			audio.Play();
			Controller.showingQuestion = false;
			string link = w.text;
			// Only absolute http or https addresses are opened. Other text is skipped, but the
			// parent is still destroyed.
			if (IsWebLink(link))
			Application.OpenURL(link);
			Destroy(transform.parent.gameObject);
		}


		private static bool IsWebLink (string link)
		{
			Uri uri;
			return Uri.TryCreate(link, UriKind.Absolute, out uri)
				&& (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
		}
		}
