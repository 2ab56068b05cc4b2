/*
 * Holds static, parallel tables of English and Russian text, plus six friend names and six friend
 * hint phrases per language. GetString searches the key list for the requested key and reads the
 * same index from the language table chosen by a bool, where true means Russian. Lookups that miss
 * return a fixed English placeholder instead of throwing, apart from negative indexes. Instances
 * carry no state of their own, so any number of them can be created and all read the same tables.
 */
using UnityEngine;

public class LocalizedStrings {
	/* Provide string and default text in english,
	   russian supported.
	   
	   to use:
	   
	   private LocalizedStrings langstrings;
	   langstrings = new LocalizedStrings();
	   mytextinscene.text = langstrings.GetString("name", language);
	*/
	
	static string[] names = new string[]{"question_title",
											"main_newgame",
											"main_score",
											"help_phone",
											"help_people",
										
											"rules1",
											"rules2",
											"rules3",
											"rules4",
											"rules5",
											"rules6",
											"rules7",
											
											"exit",
											"rate_yes",
											"rate_no",
											"remove_ads",
											"support_devs",
											
											"resume",
											"share",
											"save",
											"pause",
											"winnings",
											"newgame_lower",
											"win_total",
											"win_answers",
											"win_ios_sharetext",
											"win_android_sharetext",
											
											"gameover",
											"hints",
											"more",
											
											"rules",
											"about",
											
											"about_site",
											"about_other",
											"about_support",
											"share_main",
												
											"store",
											"store_removeads",
											"store_support",
											"store_restore",
											
											"checking",
											"not_supported",
											"starting",
											"in_progress",
											"failed",
											"cancelled",
											"almost",
											"purchased",
											"failed_getting_items",
											"successfully_restored"
											};
	
	/// <summary>
	/// Entry i here, in the Russian table and in the key list all describe the same text, and each
	/// array holds 50 entries. A new key must go in at the same position in all three arrays, or
	/// later keys shift onto the wrong text.
	/// </summary>
	static string[] English = new string[]{"Question /s",
											"NEW GAME",
											"SCORES",
											"Help of virtual friend",
											"Help of the crowd",
											
											"You will be asked questions of varying difficulty. The main goal is to answer 15 questions to win 1 million in game currency.",
											"- Statistics.",
											"- Virtual friend help.",
											"- Removes two wrong answers.",
											"- Check your results.",
											"- Share your score with friends via social networks.",
											"Have a great time playing Ultimate Trivia.",
											
											"Exit",
											"Rate",
											"No, Thanks",
											"Remove Ads",
											"Support Developers",
											
											"Resume",
											"SHARE",
											"Take money",
											"Pause",
											"Winnings",
											"New game",
											"Total score:",
											"Right answers:",
											"I won /s playing Ultimate Trivia game on my #iOS device. Check it out #UltimateTrivia #mobile #games",
											"I won /s playing Ultimate Trivia game on my #Android device. Check it out #UltimateTrivia http://trivia-game.example/trivia #mobile #games",
											
											"Game Over",
											"Hints:",
											"More:",
											
											"Rules",
											"About us",
											
											"Ultimate Trivia website:",
											"Our other projects:",
											"Support e-mail:",
											"Check out great mobile quiz game - Ultimate Trivia available for #ios and #android",
											
											"Store",
											"Remove Ads",
											"Remove Ads & Support Developers",
											"Restore",
											
											"Checking in-app purchases",
											"Billing not supported",
											"Starting purchase...",
											"Purchase in progress...",
											"Purchase failed\nTry again later",
											"Purchase cancelled",
											"Almost complete...",
											"Successfully purchased.\nThank you!",
											"Failed getting purchased items",
											"Successfully restored\npurchases"
										  };
	
	/// <summary>
	/// Must keep the same order and length as the English table, because GetString indexes both
	/// with the position it found in the key list.
	/// </summary>
	static string[] Russian = new string[]{"Вопрос /s",
											"Начать Игру",
											"Рекорды",
											"Помощь виртуального друга",
											"Помощь - статистика",
											
											"Вам будут заданы вопросы разного уровня сложности. Цель игры ответить на 15 вопросов чтобы выиграть 1 миллион игровой валюты.",
											"- Статистика.",
											"- Подсказка виртуального друга.",
											"- Убрать 2 неверных ответа.",
											"- Проверить результаты.",
											"- Поделитесь вашими результатами с друзьями в соц.сетях.",
											"Отличной вам игры в Ultimate Trivia.",
											
											"Выход",
											"OK",
											"Нет, спасибо",
											"Убрать рекламу",
											"Поддержать разработчиков",
											
											"Продолжить",
											"Поделиться",
											"Взять деньги",
											"Пауза",
											"Ваш Выигрыш",
											"Начать игру",
											"Заработано:",
											"Ответов:",
											"Я выиграл /s играя в Ultimate Trivia. Оцените игру #UltimateTrivia #mobile #games",
											"Я выиграл /s играя в Ultimate Trivia. Оцените игру #UltimateTrivia http://trivia-game.example/trivia #mobile #games",
											
											"Игра окончена",
											"Подсказки:",
											"Другое:",
											
											"Правила",
											"О нас",
											
											"Ultimate Trivia оф.сайт:",
											"Наши другие проекты:",
											"E-mail поддержки:",
											"Зацените игру головоломку - Ultimate Trivia уже доступна для #ios и #android",
										
											"Магазин",
											"Убрать рекламу",
											"Убрать рекламу и Поддержать проект",
											"Востановить",
											
											"Проверка покупок...",
											"Покупки не поддерживаются",
											"Происходит покупка...",
											"Происходит покупка...",
											"Покупка неудалась\nПопробуите позже",
											"Покупка отменена",
											"Покупка завершена...",
											"Покупка завершена.\nСпасибо!",
											"Неудалось получить\nпокупки",
											"Покупки востановлены"
										  };
	
	/// <summary>
	/// GetFriendName checks indexes only against this array's length, so the Russian name array
	/// must be at least as long.
	/// </summary>
	static string[] EnglishFriendsName = new string[]{"Victoria",
													  "Kate",
													  "Maria",
													  "Michael",
													  "John",
													  "Brad"};
	
	static string[] RussianFriendsName = new string[]{"Ирина",
													  "Катя",
													  "Маша",
													  "Иван",
													  "Василий",
													  "Алексей"};
	
	/// <summary>
	/// GetFriendThink checks indexes only against this array's length, so the Russian array must
	/// keep the same count.
	/// </summary>
	static string[] EnglishFriendsThink = new string[]{
		"I am not sure but maybe the right answer is:",
		"I have to think... All options are possible. I think the correct answer is:",
		"Maybe I am wrong, but I think it is:",
		"I think I heard somewhere that it is:",
		"Interesting question. Almost certain that this is:",
		"Complex question. Any answer fits but I think it is:"
	};
	
	static string[] RussianFriendsThink = new string[]{
		"Я не уверен, но возможно правильный ответ:",
		"Надо подумать... все варианты очень возможны. Думаю правильный ответ:",
		"Возможно я ошибаюсь, но мне кажется это:",
		"Кажется я где то слышал это:",
		"Интересный вопрос. Почти уверен что это:",
		"Сложный вопрос. Любой ответ подходит но я думаю это:"
	};
	
	/// <summary>
	/// Returns the marker that appears in the question title and in both win share texts, where a
	/// caller can substitute a number or amount.
	/// </summary>
	public string GetSeparator(){
		return "/s";
	}
	
	/// <summary>
	/// For example, GetString("exit", true) finds "exit" at index 12 and returns Russian[12], while
	/// the same call with false returns English[12].
	/// </summary>
	public string GetString(string name, bool lang){ // lang: true=russian, else=english
		
		int num = -1;
		
		for(int i=0; i<names.Length; i++){
			// Setting i past the end stops the loop at the first match, so if a key were listed
			// twice, the first position would win.
			if(names[i].Equals(name)){num=i; i=names.Length;}
		}
		
		// A null or unknown name never matches, because string.Equals returns false for those, so
		// num stays -1 and the placeholder comes back.
		if(num.Equals(-1)) return "no string"; // check string name
		else
		if(lang) return Russian[num];
		else return English[num];
	}
	
	public string GetFriendName(int person, bool lang){
		// Only the upper bound is checked: person 6 returns the placeholder, but a negative value
		// throws IndexOutOfRangeException.
		if(person>=EnglishFriendsName.Length) return "no name for this person";
		
		if(lang) return RussianFriendsName[person];
		else return EnglishFriendsName[person];
	}
	
	public string GetFriendThink(int which, bool lang){
		// The check works like the one in GetFriendName: 6 or more returns the placeholder, and a
		// negative value throws.
		if(which>=EnglishFriendsThink.Length) return "no think for number";
		
		if(lang) return RussianFriendsThink[which];
		else return EnglishFriendsThink[which];
	}

}
