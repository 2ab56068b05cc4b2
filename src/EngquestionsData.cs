/// <summary>
/// The English questions, two a level from a (easy) to o (hard), each "title@correct@wrong@wrong@wrong".
/// </summary>
public static partial class Engquestions {

	/// <summary>
	/// Runs before any member of the class is first used, so the level arrays are filled before a
	/// question is read. Fifteen levels, a to o, hold two entries each; split on '@', an entry
	/// gives its title, then the right answer, then three wrong ones, so no title or answer may
	/// contain '@'. The tests compare the four answers sorted, so the order stored here need not be
	/// the order shown.
	/// </summary>
	static Engquestions(){
		// Level a, from which the tests expect question 1 to come.
		a = new string[]{"How many days are there in a week?@7@5@6@8",
						 "What colour is the sky on a clear day?@Blue@Green@Red@Yellow"};
		b = new string[]{"How many legs does a spider have?@8@6@10@4",
						 "Which animal is called the King of the Jungle?@Lion@Tiger@Elephant@Wolf"};
		c = new string[]{"What is the capital of France?@Paris@London@Rome@Madrid",
						 "Which planet is known as the Red Planet?@Mars@Venus@Jupiter@Saturn"};
		d = new string[]{"What is the largest ocean on Earth?@Pacific@Atlantic@Indian@Arctic",
						 "Who wrote Romeo and Juliet?@Shakespeare@Dickens@Tolstoy@Homer"};
		e = new string[]{"Which gas do plants take in from the air?@Carbon dioxide@Oxygen@Nitrogen@Helium",
						 "What is the largest planet in the Solar System?@Jupiter@Saturn@Neptune@Earth"};
		f = new string[]{"What is the chemical symbol for gold?@Au@Ag@Go@Gd",
						 "What is the hardest natural substance?@Diamond@Quartz@Granite@Iron"};
		g = new string[]{"In which year did the Titanic sink?@1912@1905@1918@1923",
						 "Who painted the Mona Lisa?@Leonardo da Vinci@Michelangelo@Raphael@Rembrandt"};
		h = new string[]{"What is the capital of Australia?@Canberra@Sydney@Melbourne@Perth",
						 "Which element has the atomic number 1?@Hydrogen@Helium@Oxygen@Carbon"};
		i = new string[]{"How many bones are there in the adult human body?@206@186@212@250",
						 "Who developed the theory of relativity?@Einstein@Newton@Bohr@Planck"};
		j = new string[]{"What is the longest bone in the human body?@Femur@Tibia@Humerus@Fibula",
						 "Who was the first person in space?@Yuri Gagarin@Alan Shepard@John Glenn@Neil Armstrong"};
		k = new string[]{"In which year did the Berlin Wall fall?@1989@1987@1991@1985",
						 "What is the capital of Canada?@Ottawa@Toronto@Montreal@Vancouver"};
		l = new string[]{"Who composed the opera The Magic Flute?@Mozart@Beethoven@Verdi@Wagner",
						 "Which gas makes up most of Earth's air?@Nitrogen@Oxygen@Argon@Carbon dioxide"};
		m = new string[]{"Which planet has the shortest day?@Jupiter@Mercury@Saturn@Earth",
						 "How many hearts does an octopus have?@3@1@2@4"};
		// Only '@' splits fields, so the commas in "300,000" stay inside one answer.
		n = new string[]{"Which is the deepest lake in the world?@Baikal@Tanganyika@Superior@Victoria",
						 "About how fast does light travel, in km per second?@300,000@150,000@30,000@3,000,000"};
		o = new string[]{"In which year was the Battle of Hastings?@1066@1086@1042@1215",
						 "What is the chemical symbol for tungsten?@W@Tu@Tn@Wo"};
	}
}
