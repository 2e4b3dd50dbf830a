using UnityEngine;

[System.Serializable]
public class TxtLoc : MonoBehaviour
{
	// скрипт локализации текста
	
	public virtual void Start ()
	{
		// заменить текст по ключу
		string txt = TextManager.GetText(((TextMesh) gameObject.GetComponent(typeof(TextMesh))).text);
		// если текст не пуст
		if (txt != null && txt != string.Empty)
		{
			// заменить тег переноса на символ переноса
			txt = txt.Replace("<sep>", "\n");
			// записать в текст
			((TextMesh) gameObject.GetComponent(typeof(TextMesh))).text = string.Empty + txt;
		}//endif
	}
}
